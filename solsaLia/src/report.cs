/*
 * Builds profit reports for an organisation over a run of past days, weeks or months. Picking an
 * entry in the combo box works out the newest period and a stop date. reportByDate then walks back
 * one period at a time. For each period it adds a list group holding the organisation's and each
 * company's accounts with their gold profit, and one point to every chart series. Each selection
 * clears and rebuilds the list columns, rows and groups and all chart series.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using solsaLia.eObj;
using solsaLia.eManager;

namespace solsaLia
{
    public partial class report : Form
    {
        private currency_list m_cl;
        private organisation m_org;

        /// <summary>
        /// Only fills the combo box; nothing is shown until the user picks a report.
        /// </summary>
        public report(organisation org, currency_list cl)
        {
            InitializeComponent();
            m_cl = cl;
            m_org = org;

            InitReportList();
        }

        /// <summary>
        /// These texts must match the strings compared in reportComboBox_SelectedIndexChanged,
        /// which chooses the report by Text.
        /// </summary>
        private void InitReportList()
        {
            reportComboBox.Items.Add("Day Report");
            reportComboBox.Items.Add("Week Report");
            reportComboBox.Items.Add("Month Report");
        }

        /// <summary>
        /// date_deb and date_fin bound the newest period. The loop repeats while date_deb is not
        /// earlier than loop_end_date_deb and steps both dates back one period each time. Only the
        /// loop_type values month, week and day move the dates, so any other value would never
        /// leave the loop.
        /// </summary>
        private void reportByDate(DateTime date_deb, DateTime date_fin, DateTime loop_end_date_deb, string loop_type)
        {
            // The list is hidden and its redraw suspended while it is rebuilt, then shown again at
            // the end.
            reportListView.Visible = false;
            reportListView.BeginUpdate();

            // Clearing everything first makes each report replace the previous one instead of
            // adding to it.
            reportListView.Columns.Clear();
            reportListView.Items.Clear();
            reportListView.Groups.Clear();
            reportChart.Legends.Clear();
            reportChart.Series.Clear();

            ColumnHeader column = new ColumnHeader();
            column.Text = "Company";
            column.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            reportListView.Columns.Add(column);

            column = new ColumnHeader();
            column.Text = "Profit Local";
            column.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            column.TextAlign = HorizontalAlignment.Right;
            reportListView.Columns.Add(column);

            column = new ColumnHeader();
            column.Text = "Profit Gold";
            column.TextAlign = HorizontalAlignment.Right;
            column.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            reportListView.Columns.Add(column);

            eManager.eManager m = new solsaLia.eManager.eManager();

            System.Windows.Forms.DataVisualization.Charting.Legend legend = reportChart.Legends.Add("LEGEND");
            legend.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;

            // Company series are later looked up by name, so the TOTAL series, the organisation's
            // series and each company's series need distinct names; the chart rejects a duplicate
            // name on Add.
            System.Windows.Forms.DataVisualization.Charting.Series series_total = reportChart.Series.Add("TOTAL");
            series_total.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series_total.ToolTip = "#VAL{N2}";
            series_total.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series_total.MarkerSize = 5;
            series_total.BorderWidth = 2;

            System.Windows.Forms.DataVisualization.Charting.Series series_holding = reportChart.Series.Add(m_org.name);
            series_holding.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series_holding.ToolTip = "#VAL{N2}";
            series_holding.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;

            
            foreach (var company in m_org.company_list)
            {
                System.Windows.Forms.DataVisualization.Charting.Series s = reportChart.Series.Add(company.name);
                s.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                s.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
                s.ToolTip = "#VAL{N2}";
            }

            // Week example: date_deb starts on this week's Monday and the stop date is 35 days
            // earlier, so six weekly groups are built, newest first.
            while (date_deb >= loop_end_date_deb)
            {
                ListViewItem item;

                double totaldiff = 0.0;

                // Create Time Group
                ListViewGroup glong = new ListViewGroup();
                // The header shows the start and end dates in month-day form; the period's total
                // profit is appended after all rows are summed.
                glong.Header = date_deb.ToString("m") + " to " + date_fin.ToString("m");

                reportListView.Groups.Add(glong);

                // Populate organisation
                ListViewItem orgMainMark = new ListViewItem();
                orgMainMark.Text = m_org.name;
                orgMainMark.Group = glong;
                orgMainMark.Font = new Font(orgMainMark.Font.FontFamily, orgMainMark.Font.Size, FontStyle.Bold);
                // The bold heading row is added before its account rows and gets its gold sum only
                // after they are totalled.
                reportListView.Items.Add(orgMainMark);

                double compdiff = 0.0;

                foreach (account f in m_org.account_list)
                {
                    item = new ListViewItem();
                    item.Group = glong;
                    item.Text = "    " + f.name;

                    // The account's value over this period. GLD needs no conversion; other
                    // currencies are converted to gold.
                    double ac_diff = m.getAccountValue(f, date_deb, date_fin);

                    double gd_diff = ac_diff;

                    if (f.currency != "GLD")
                    {
                        gd_diff = m.currencyToGOLD(m_cl, f.currency, ac_diff);
                    }
                    // totaldiff collects every account of the organisation and of all its
                    // companies, while compdiff holds only the current owner's sum and is reset
                    // for each company.
                    totaldiff += gd_diff;
                    compdiff += gd_diff;

                    item.SubItems.Add(eManager.eManager.formatDouble(ac_diff) + f.currency);
                    item.SubItems.Add(eManager.eManager.formatDouble(gd_diff) + "G");

                    reportListView.Items.Add(item);
                }

                orgMainMark.SubItems.Add("");
                orgMainMark.SubItems.Add(eManager.eManager.formatDouble(compdiff) + "G");

                // Each series gets its point at the period's start date.
                series_holding.Points.AddXY(date_deb, compdiff);

                foreach (company c in m_org.company_list)
                {
                    // Found by company name among the series created before the loop.
                    System.Windows.Forms.DataVisualization.Charting.Series series = reportChart.Series[c.name];

                    ListViewItem compMainMark = new ListViewItem();
                    compMainMark.Group = glong;
                    compMainMark.Text = c.name;
                    compMainMark.Font = new Font(compMainMark.Font.FontFamily, compMainMark.Font.Size, FontStyle.Bold);
                    reportListView.Items.Add(compMainMark);

                    compdiff = 0.0;

                    foreach (account f in c.account_list)
                    {
                        item = new ListViewItem();
                        item.Group = glong;
                        item.Text = "    " + f.name;

                        double ac_diff = m.getAccountValue(f, date_deb, date_fin);

                        double gd_diff = ac_diff;

                        if (f.currency != "GLD")
                        {
                            gd_diff = m.currencyToGOLD(m_cl, f.currency, ac_diff);
                        }
                        totaldiff += gd_diff;
                        compdiff += gd_diff;

                        item.SubItems.Add(eManager.eManager.formatDouble(ac_diff) + f.currency);
                        item.SubItems.Add(eManager.eManager.formatDouble(gd_diff) + "G");

                        reportListView.Items.Add(item);
                    }

                    compMainMark.SubItems.Add("");
                    compMainMark.SubItems.Add(eManager.eManager.formatDouble(compdiff) + "G");

                    series.Points.AddXY(date_deb, compdiff);

                }
                
                // The header now also carries the profit of every account in the period.
                glong.Header += "      (profit = " + eManager.eManager.formatDouble(totaldiff) + "G)";

                series_total.Points.AddXY(date_deb, totaldiff);

                // Month step: the new end is one tick before the old start, and the start moves
                // back one month, so a period starting Mar 1 is followed by Feb 1 up to one tick
                // before Mar 1. Day steps the same way one day at a time. Week moves the start
                // back 7 days and ends one tick before the following week's start.
                if (loop_type == "month")
                {
                    date_fin = date_deb.AddTicks(-1);
                    date_deb = date_deb.AddMonths(-1);
                }
                else if (loop_type == "week")
                {
                    date_deb = date_deb.AddDays(-7);
                    date_fin = date_deb.AddDays(7).AddTicks(-1);
                }
                else if (loop_type == "day")
                {
                    date_fin = date_deb.AddTicks(-1);
                    date_deb = date_deb.AddDays(-1);
                }
            }

            // Columns are sized again now that rows exist, since the earlier resize ran on empty
            // columns.
            foreach (ColumnHeader c in reportListView.Columns)
            {
                c.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            // Every group starts collapsed, showing only its header with the period's profit.
            reportListView.SetGroupState(ListViewGroupState.Collapsible | ListViewGroupState.Collapsed);
            
            reportListView.EndUpdate();
            reportListView.Visible = true;
        }

        /// <summary>
        /// Maps Monday to 0 through Sunday to 6. Subtracting this from today gives the Monday of
        /// the current week: Thursday gives 3 days back, Sunday 6 days back.
        /// </summary>
        private double getDayOfWeekIndex(DayOfWeek dow)
        {
            switch (dow)
            {
                case DayOfWeek.Friday:
                    return 4.0;
                case DayOfWeek.Monday:
                    return 0.0;
                case DayOfWeek.Saturday:
                    return 5.0;
                case DayOfWeek.Sunday:
                    return 6.0;
                case DayOfWeek.Thursday:
                    return 3.0;
                case DayOfWeek.Tuesday:
                    return 1.0;
                case DayOfWeek.Wednesday:
                    return 2.0;
                default:
                    return 0.0;
            }
        }

        private void reportComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box is a drop-down list, so Text is the chosen item's text.
            if (reportComboBox.Text == "Week Report")
            {
                DateTime dDate = DateTime.Today.AddDays(-getDayOfWeekIndex(DateTime.Today.DayOfWeek));

                // The week runs up to one tick before the next Monday.
                DateTime dDateFin = dDate.AddDays(7).AddTicks(-1);

                DateTime dDateDeb = dDate.AddDays(-35);

                reportByDate(dDate, dDateFin, dDateDeb, "week");
            }
            else if (reportComboBox.Text == "Month Report")
            {
                // The month report starts on the first of the current month and stops at the month
                // six back, which gives seven monthly groups.
                DateTime dDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

                DateTime dDateFin = dDate.AddMonths(1).AddTicks(-1);

                DateTime dDateDeb = dDate.AddMonths(-6);

                reportByDate(dDate, dDateFin, dDateDeb, "month");
            }
            else if (reportComboBox.Text == "Day Report")
            {
                DateTime dDate = DateTime.Today;

                // The period ends with today, and the loop stops after the day 30 days back, so 31
                // days are shown: today and the 30 days before it.
                DateTime dDateFin = dDate.AddDays(1).AddTicks(-1);

                DateTime dDateDeb = dDate.AddDays(-30);

                reportByDate(dDate, dDateFin, dDateDeb, "day");
            }
        }
    }
}
