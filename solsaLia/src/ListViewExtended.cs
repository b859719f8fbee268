using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace solsaLia
{
    [Flags]
    public enum ListViewGroupState
    {
        Normal = 0,
        Collapsed = 1,
        Collapsible = 8,
    }

    /// <summary>
    /// A ListView whose groups can be made collapsible. The group state is a feature of the
    /// Windows list view control, set with LVM_SETGROUPINFO; elsewhere the groups stay as they are.
    /// </summary>
    public class ListViewExtended : ListView
    {
        private const int LVM_SETGROUPINFO = 0x1000 + 147;
        private const int LVGF_STATE = 4;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct LVGROUP
        {
            public int cbSize;
            public int mask;
            public IntPtr pszHeader;
            public int cchHeader;
            public IntPtr pszFooter;
            public int cchFooter;
            public int iGroupId;
            public int stateMask;
            public int state;
            public int uAlign;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref LVGROUP lParam);

        public void SetGroupState(ListViewGroupState state)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || !IsHandleCreated)
                return;
            // The control knows each group by the id WinForms gave it, which it does not make public.
            System.Reflection.PropertyInfo id = typeof(ListViewGroup).GetProperty("ID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            foreach (ListViewGroup g in Groups)
            {
                LVGROUP group = new LVGROUP();
                group.cbSize = Marshal.SizeOf(typeof(LVGROUP));
                group.mask = LVGF_STATE;
                group.stateMask = (int)state;
                group.state = (int)state;
                group.iGroupId = (int)id.GetValue(g, null);
                SendMessage(Handle, LVM_SETGROUPINFO, (IntPtr)group.iGroupId, ref group);
            }
        }
    }
}
