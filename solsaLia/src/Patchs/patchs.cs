/*
 * Brings an organisation's saved data up to patch level 3 by running up to three ordered steps,
 * each skipped once org.patch_level has reached it. Patchs calls _patch1, _patch2 and _patch3 in
 * that order and stops at the first one that returns false, so later steps never run after a
 * failed one. Each step writes its own level into org.patch_level on success, so a later run
 * resumes where the last one stopped. Steps report progress through the upd_caller delegate and
 * ask the user through message boxes and Tools.InputBox.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace solsaLia.Patchs
{
    public class patchs
    {
        /// <summary>
        /// Progress callback; each call passes one line of text describing the current action.
        /// </summary>
        public delegate void updateCaller(string str);

        /// <summary>
        /// Patch organisation
        /// </summary>
        /// <returns>true if all patches were applied</returns>
        public static bool Patchs(eObj.organisation org, updateCaller upd_caller)
        {
            // The steps keep nothing on this instance; all results are written back into org and
            // its companies.
            patchs p = new patchs();
            // Example: with patch_level 1, _patch1 is skipped and _patch2 then _patch3 run; with 3
            // or more, nothing runs and true is returned.
            if (org.patch_level < 1)
                if (!p._patch1(org, upd_caller))
                    return false;
            if (org.patch_level < 2)
                if (!p._patch2(org, upd_caller))
                    return false;
            if (org.patch_level < 3)
                if (!p._patch3(org, upd_caller))
                    return false;
            return true;
        }

        /// <summary>
        /// get employees api ids from eCitizen
        /// </summary>
        private bool _patch1(eObj.organisation org, updateCaller upd_caller)
        {
            eApi.api api = new eApi.api();
            foreach (eObj.company cmp in org.company_list)
            {
                foreach (eObj.employee emp in cmp.employee_list)
                {
                    // Only employees that are not deleted and have no api id are looked up, so
                    // employees resolved on an earlier run cause no new web call.
                    if (emp.api_id == null || emp.api_id == "")
                        if (emp.deleted == false)
                        {
                            upd_caller("updating api id for " + emp.name);
                            // The lookup goes by name alone, with an empty id.
                            eApi.apiEmployee aemp = api.loadCitizenFromWeb("", emp.name);
                            if (aemp != null)
                                emp.api_id = aemp.Id;
                            else
                            {
                                // With no date_out the employee is locked and the user is warned.
                                // A former employee can be renamed instead, or is marked deleted
                                // if the dialog is cancelled. A new name is stored without a new
                                // lookup, so api_id stays empty.
                                if (emp.date_out == null)
                                {
                                    emp.locked = true;
                                    MessageBox.Show(emp.name + " may has a bad name. You must change it in employee tab",
                                        cmp.name + " - Bad name for " + emp.name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    string name = emp.name;
                                    if (Tools.InputBox(cmp.name + " - Bad name for " + emp.name, emp.name + " may has a bad name. Please enter the good one or cancel to delete him", ref name) == DialogResult.OK)
                                        emp.name = name;
                                    else
                                        emp.deleted = true;
                                }
                            }
                        }
                }
            }
            // Reached whatever the lookups returned, so this step always succeeds.
            org.patch_level = 1;
            return true;
        }

        /// <summary>
        /// generate employee in company
        /// </summary>
        private bool _patch2(eObj.organisation org, updateCaller upd_caller)
        {
            string api_id = "";
            // An organisation that already has an api id only records level 2, without touching
            // any company. Cancelling the dialog returns false, which also keeps _patch3 from
            // running.
            if (org.api_id == null || org.api_id == "")
            {
                // The id is kept only once its profile is found, so a run that fails asks again.
                if (Tools.InputBox("eAPI - " + org.name + " user ID", "We don't have your user api ID. Please enter it :", ref api_id) != DialogResult.OK)
                    return false;
            }
            else
            {
                org.patch_level = 2;
                return true;
            }
            eManager.eManager man = new eManager.eManager();
            eApi.api api = new eApi.api();
            upd_caller("getting user profile from eApi");
            // The profile is loaded by id with an empty name; when none is found, false is
            // returned before the id or the level is saved.
            eApi.apiEmployee aemp = api.loadCitizenFromWeb(api_id, "");
            if (aemp == null)
                return false;
            org.api_id = api_id;
            foreach (eObj.company cmp in org.company_list)
            {
                // Each company is checked for an employee carrying the organisation's api id, so
                // the user appears once per company.
                eObj.employee emp = man.getEmployeeByApiId(cmp, org.api_id, false);
                if (emp == null)
                {
                    upd_caller("adding user " + aemp.name + " to company " + cmp.name);
                    // The new record gets a fresh Guid, cannot be fired, is dated now and starts
                    // with a single salary entry of 0.
                    emp = new eObj.employee();
                    emp.id = Guid.NewGuid().ToString();
                    emp.api_id = org.api_id;
                    emp.name = aemp.name;
                    emp.fireable = false;
                    emp.date_in = DateTime.Now;
                    eObj.salary sal = new eObj.salary();
                    sal.date = DateTime.Now;
                    sal.value = 0;
                    emp.salary_list.Add(sal);
                    cmp.employee_list.Add(emp);
                }
                else
                {
                    upd_caller("updating " + cmp.name + " company user " + emp.name);
                    // An existing record is reactivated by clearing date_out, is made unfireable,
                    // and gets an extra zero salary dated now on top of its earlier ones.
                    emp.date_out = null;
                    emp.fireable = false;
                    eObj.salary sal = new eObj.salary();
                    sal.date = DateTime.Now;
                    sal.value = 0;
                    emp.salary_list.Add(sal);
                }
            }
            org.patch_level = 2;
            return true;
        }
        /// <summary>
        /// regenerate customizations in company
        /// </summary>
        private bool _patch3(eObj.organisation org, updateCaller upd_caller)
        {
            eApi.api api = new eApi.api();
            foreach (eObj.company cmp in org.company_list)
            {
                // A missing company id is asked for; cancelling returns false, leaving patch_level
                // below 3 so the next run starts this step again.
                if (cmp.api_id == null || cmp.api_id == "")
                {
                    string api_id = "";
                    if (Tools.InputBox("eAPI - " + cmp.name + " company ID", "We don't have your company api ID. Please enter it :", ref api_id) == DialogResult.OK)
                        cmp.api_id = api_id;
                    else
                        return false;
                }
                upd_caller("getting company " + cmp.name + " from eApi");
                // Only customized_level is copied from the loaded company onto the local one.
                eObj.company acmp = api.loadCompanyFromWeb(cmp.api_id, null);
                if (acmp == null)
                {
                    MessageBox.Show("Company not found.\nCompany api Id may be bad.", "eAPI - " + cmp.name + " company ID", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // Companies earlier in the list keep the customized_level already copied onto
                    // them.
                    return false;
                }
                else
                    cmp.customized_level = acmp.customized_level;
            }
            org.patch_level = 3;
            return true;
        }
    }
}
