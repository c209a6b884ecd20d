/*
 * Loads the shared filter state (FilterInfo.ichData and FilterInfo.regionData) and the dossier
 * lists in ECTDInfo into checked lists, date pickers, module checkboxes and a section tree, then
 * writes the user's choices back into that same state and saves it when OK is pressed. Each "All"
 * checkbox mirrors its list: list ItemCheck events recompute the box's state, and box changes push
 * to every item, with CheckedListBoxFlag stopping the echo. The module checkboxes and the
 * top-level tree nodes named m1 to m5 mirror each other in the same way, guarded by setMoudleFlag.
 * Tree checks cascade down to children and up to parents while AfterCheckFlag is lowered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using eCTDViewer4.DBControls;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;
using TreeNodeCollection = LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection;

namespace eCTDViewer4.DBForms
{
    public partial class FilterSettings : System.Windows.Forms.Form
    {
        public FilterSettings()
        {
            InitializeComponent();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ShowInfo can change group box heights, so the form is sized only after it has filled the
        /// controls.
        /// </summary>
        private void FilterSettings_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
            ShowInfo();
            CommonApi.SetAutoSize(this);
        }

        /// <summary>
        /// Any exception is only logged, so the dialog can still open with some groups left
        /// unfilled.
        /// </summary>
        private void ShowInfo()
        {
            try
            {
                gb_EUCountry.Visible = ECTDInfo.all_governingAuthority.Count > 0;
                // True when the saved filter meant "everything", in which case every country is
                // checked whatever the stored country dictionary holds.
                Boolean flag = FilterInfo.regionData.BusinessType == BusinessType.ALL;

                if (gb_EUCountry.Visible)
                {
                    Dictionary<string, string> all_country = CommonApi.DictionarySort(ECTDInfo.all_governingAuthority);
                    foreach (KeyValuePair<string, string> pair in all_country)
                    {
                        // An item is checked if no filter was ever saved, if everything was
                        // selected, or if its key is stored. Only the display value goes into the
                        // list, so SetFilter later has to find the key again from that value.
                        clb_country.Items.Add(pair.Value, !FilterInfo.ichData.isFilterSetting || (flag || FilterInfo.regionData.country.ContainsKey(pair.Key)));
                    }
                    // An index of -1 matches no item, so every item is counted by its current
                    // state.
                    ckb_All_country.CheckState = GetCheckedListBox(clb_country, -1);
                }
                if (ECTDSettings.currentApplication != null)
                {
                    foreach (KeyValuePair<string, List<INFO_contextOfUse>> sequence in ECTDInfo.sequence_contextOfUse)
                    {
                        // If no filter was ever saved, every sequence starts checked. Otherwise
                        // only the stored sequence names are checked.
                        clb_SequencesFilter.Items.Add(sequence.Key, FilterInfo.ichData.isFilterSetting ? FilterInfo.regionData.sequence.Contains(sequence.Key) : true);
                    }
                }

                // sequence date
                if (ECTDInfo.all_submissionDate.Count > 0)
                {
                    gb_time.Visible = true;

                    // A saved range is restored only while a filter is active. Otherwise the
                    // pickers span the earliest to the latest submission date.
                    if (FilterInfo.ichData.isFilter)
                    {
                        dateTime_from.Value = FilterInfo.regionData.dateTime_from;
                        dateTime_to.Value = FilterInfo.regionData.dateTime_to;
                    }
                    else
                    {
                        dateTime_from.Value = ECTDInfo.all_submissionDate.Values.Min();
                        dateTime_to.Value = ECTDInfo.all_submissionDate.Values.Max();
                    }
                }
                else
                {
                    // With no dates, gb_time stays hidden, as the designer left it, and each of
                    // these two groups grows by 46 pixels.
                    this.gb_SequencesToDisp.Height += this.FLAG_COUNTRY_HEIGHT;
                    this.gb_SubmType.Height += this.FLAG_COUNTRY_HEIGHT;
                }

                Dictionary<string, string> all_type = CommonApi.DictionarySort(ECTDInfo.all_submissionType);
                foreach (KeyValuePair<string, string> pair in all_type)
                {
                    clb_submissionType.Items.Add(pair.Value, FilterInfo.ichData.isFilterSetting ? FilterInfo.regionData.submissionType.ContainsKey(pair.Key) : true);
                }
                // With the flag lowered, SetCheckedListBox does nothing, so setting the All boxes
                // below cannot push their state back onto the lists that were just filled.
                CheckedListBoxFlag = false;
                ckb_All_subType.CheckState = GetCheckedListBox(clb_submissionType, -1);
                ckb_All_sequence.CheckState = GetCheckedListBox(clb_SequencesFilter, -1);

                CheckedListBoxFlag = true;

                // Nodes of the shared section tree are made visible and copies of them added to
                // this dialog's tree, so the shared tree keeps its nodes for the filter buttons.
                foreach (TreeNode node in TreeViewApi.sectionViewToFilter.Nodes)
                {
                    node.Visible = true;
                    tv_section.Nodes.Add(TreeViewApi.GetNodeClone(node));
                }
                TreeViewApi.SetTreeViewToolTip(tv_section);

                // With an active filter, each node's check is taken from the stored section codes.
                // Otherwise the whole tree starts checked.
                if (FilterInfo.ichData.isFilter)
                {
                    CheckTick(tv_section.Nodes);
                }
                else
                {
                    FilterApi.SetTreeView(tv_section.Nodes, true);
                }

                // This runs after the tree is filled. A box whose value changes here fires
                // CheckTreeView, which also sets the matching top-level node and its whole
                // subtree, overriding what CheckTick restored for that module.
                ckb_M1.Checked = FilterInfo.regionData.M1;
                ckb_M2.Checked = FilterInfo.ichData.M2;
                ckb_M3.Checked = FilterInfo.ichData.M3;
                ckb_M4.Checked = FilterInfo.ichData.M4;
                ckb_M5.Checked = FilterInfo.ichData.M5;
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "filter form error", ex.ToString());
            }
        }

        /// <summary>
        /// Walks the tree depth first. A tagged node is checked if its code is in the ICH list or
        /// the regional list, depending on FilterApi.GetIchSection. An untagged node keeps its
        /// state, but its children are still visited.
        /// </summary>
        private void CheckTick(TreeNodeCollection nodeCollection)
        {
            foreach (TreeNode node in nodeCollection)
            {
                INFO_NodeTag tag = TreeViewApi.GetNodeTag(node);
                if (tag != null)
                {
                    if (FilterApi.GetIchSection(tag.code))
                    {
                        node.Checked = FilterInfo.ichData.list_ichSection.Contains(tag.code);
                    }
                    else
                    {
                        node.Checked = FilterInfo.regionData.list_regionSections.Contains(tag.code);
                    }
                }
                CheckTick(node.Nodes);
            }
        }

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When no node is selected, the menu command does nothing.
            TreeNode node = tv_section.SelectedNode;
            if (node != null)
            {
                tv_section.SuspendUpdate();
                node.ExpandAll();
                tv_section.ResumeUpdate();
            }
        }

        private void expandCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = tv_section.SelectedNode;
            if (node != null)
            {
                tv_section.SuspendUpdate();
                node.CollapseAll();
                tv_section.ResumeUpdate();
            }
        }

        /// <summary>
        /// setFilterFlag is set only here, so after the dialog closes it is true only if OK was
        /// pressed. It is cleared again when SetFilter logged an error. Cancel stores nothing and
        /// leaves the flag false.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            setFilterFlag = true;
            SetFilter();
            this.Close();
        }

        /// <summary>
        /// Sets BusinessType to Default as soon as any group is only partly selected. It sets ALL
        /// only when every group is full, the dates span the whole range and NoRevisionOrBookmarks
        /// holds. Otherwise the value is left as it was. Example: all sequences checked but one
        /// type unchecked leaves ckb_All_subType Indeterminate, so the result is Default.
        /// </summary>
        private void CheckFilterType()
        {
            Boolean flag = GetTreeSectionCheck(this.tv_section.Nodes);

            if (!flag)
            {
                FilterInfo.regionData.BusinessType = BusinessType.Default;
                return;
            }
            // An empty sequence list gives ckb_All_sequence the state Unchecked, so without an
            // open application the result can never be ALL.
            if (this.ckb_All_sequence.CheckState != CheckState.Checked)
            {
                FilterInfo.regionData.BusinessType = BusinessType.Default;
                return;
            }
            if (this.ckb_All_subType.CheckState != CheckState.Checked)
            {
                FilterInfo.regionData.BusinessType = BusinessType.Default;
                return;
            }
            // When the country group is hidden, ShowInfo never sets this box, so it keeps its
            // designer state of Checked and does not block ALL.
            if (this.ckb_All_country.CheckState != CheckState.Checked)
            {
                FilterInfo.regionData.BusinessType = BusinessType.Default;
                return;
            }

            if (ECTDInfo.all_submissionDate.Count > 0)
            {
                // Both pickers must match the earliest and latest dates exactly. Any narrowing
                // counts as a filter.
                if (dateTime_from.Value != ECTDInfo.all_submissionDate.Values.Min() || dateTime_to.Value != ECTDInfo.all_submissionDate.Values.Max())
                {
                    FilterInfo.regionData.BusinessType = BusinessType.Default;
                    return;
                }
            }

            if (FilterInfo.regionData.NoRevisionOrBookmarks)
            {
                FilterInfo.regionData.BusinessType = BusinessType.ALL;
            }
        }

        /// <summary>
        /// True only when every node at every depth is checked. The walk stops at the first
        /// unchecked node, and an empty collection gives true.
        /// </summary>
        private Boolean GetTreeSectionCheck(TreeNodeCollection nodeCollection)
        {
            Boolean result = true;
            foreach (TreeNode node in nodeCollection)
            {
                if (!node.Checked)
                {
                    result = false;
                    break;
                }
                result = GetTreeSectionCheck(node.Nodes);
                if (!result)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// When CheckFilterType gives ALL, the stored lists are left untouched and only saved.
        /// Otherwise InitFilterItem runs and the lists are rebuilt from the controls.
        /// </summary>
        private void SetFilter()
        {
            try
            {
                CheckFilterType();
                if (FilterInfo.regionData.BusinessType != BusinessType.ALL)
                {
                    FilterInfo.InitFilterItem();
                    if (gb_EUCountry.Visible)
                    {
                        for (int i = 0; i < clb_country.Items.Count; i++)
                        {
                            if (clb_country.GetItemChecked(i))
                            {
                                string coValue = clb_country.Items[i].ToString();
                                // The key is found by searching for the display value. If two keys
                                // share one value, the first key found is used.
                                string coKey = (ECTDInfo.all_governingAuthority.FirstOrDefault(q => q.Value == coValue)).Key;
                                if (!FilterInfo.regionData.country.ContainsKey(coKey))
                                {
                                    FilterInfo.regionData.country.Add(coKey, coValue);
                                }
                            }
                            else
                            {
                                // itemFilter is cleared if any item in any of the three lists is
                                // unchecked.
                                FilterInfo.regionData.itemFilter = false;
                            }
                        }
                    }

                    for (int i = 0; i < this.clb_SequencesFilter.Items.Count; i++)
                    {
                        if (this.clb_SequencesFilter.GetItemChecked(i))
                        {
                            FilterInfo.regionData.sequence.Add(this.clb_SequencesFilter.Items[i].ToString());
                        }
                        else
                        {
                            FilterInfo.regionData.itemFilter = false;
                        }
                    }

                    for (int i = 0; i < clb_submissionType.Items.Count; i++)
                    {
                        if (clb_submissionType.GetItemChecked(i))
                        {
                            string submValue = this.clb_submissionType.Items[i].ToString();
                            string submKey = (ECTDInfo.all_submissionType.FirstOrDefault(q => q.Value == submValue)).Key;
                            if (!FilterInfo.regionData.submissionType.ContainsKey(submKey))
                            {
                                FilterInfo.regionData.submissionType.Add(submKey, submValue);
                            }
                        }
                        else
                        {
                            FilterInfo.regionData.itemFilter = false;
                        }
                    }

                    // The module flags are copied as the boxes show them. GetTreeViewName then
                    // records the section codes and the per-module "whole subtree checked" flags.
                    FilterInfo.regionData.M1 = ckb_M1.Checked;
                    FilterInfo.ichData.M2 = ckb_M2.Checked;
                    FilterInfo.ichData.M3 = ckb_M3.Checked;
                    FilterInfo.ichData.M4 = ckb_M4.Checked;
                    FilterInfo.ichData.M5 = ckb_M5.Checked;

                    //Combining filter settings and section selection.
                    GetTreeViewName(tv_section.Nodes, true);

                    // These flags make ShowInfo restore from the stored values the next time the
                    // dialog opens, rather than checking everything.
                    FilterInfo.ichData.isFilter = true;
                    FilterInfo.regionData.isFilterRegion = true;

                    FilterInfo.ichData.isFilterSetting = true;

                    // This block runs only when the value was not ALL, and here it is forced to
                    // Default.
                    FilterInfo.regionData.BusinessType = BusinessType.Default;

                    // Dates are stored only when the date group is shown.
                    if (gb_time.Visible)
                    {
                        FilterInfo.regionData.dateTime_from = dateTime_from.Value;
                        FilterInfo.regionData.dateTime_to = dateTime_to.Value;
                    }
                }
                // The filter is saved on both paths, including when BusinessType is ALL.
                FilterApi.SaveFilter();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set filter error", ex.ToString());
                setFilterFlag = false;
            }
        }

        /// <summary>
        /// Calls FilterApi.AddSectionCode for every node, since the recursion always runs. It
        /// returns whether the subtree is fully checked. At the top level b is reset for each node.
        /// Below that it is not reset, so the result is the AND over all siblings and their
        /// subtrees. Example: m1 is checked and has children A (checked) and B (unchecked). The
        /// child call gives true after A and false after B, so M1_All becomes false.
        /// </summary>
        public static Boolean GetTreeViewName(TreeNodeCollection nodeCollection, bool isFirst)
        {
            Boolean b = true;
            foreach (TreeNode node in nodeCollection)
            {
                if (isFirst)
                {
                    b = true;
                }
                INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                FilterApi.AddSectionCode(nodeTag, node.Checked);
                if (b)
                {
                    b = node.Checked;
                }
                Boolean b2 = GetTreeViewName(node.Nodes, false);
                if (b)
                {
                    b = b2;
                }
                // Only top-level nodes named m1 to m5 set a module's *_All flag.
                switch (node.Name)
                {
                    case "m1":
                        FilterInfo.regionData.M1_All = b;
                        break;
                    case "m2":
                        FilterInfo.ichData.M2_All = b;
                        break;
                    case "m3":
                        FilterInfo.ichData.M3_All = b;
                        break;
                    case "m4":
                        FilterInfo.ichData.M4_All = b;
                        break;
                    case "m5":
                        FilterInfo.ichData.M5_All = b;
                        break;
                    default:
                        break;
                }
            }
            return b;
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            ResetInfo();
        }

        /// <summary>
        /// Changes only the controls, except BusinessType, which may be written straight into the
        /// shared filter state here before OK is pressed.
        /// </summary>
        private void ResetInfo()
        {
            try
            {
                // If a box was Indeterminate, its Checked value is already true, so no
                // CheckedChanged fires. The three calls below push the state onto the lists
                // anyway.
                this.ckb_All_sequence.CheckState = CheckState.Checked;
                this.ckb_All_subType.CheckState = CheckState.Checked;
                this.ckb_All_country.CheckState = CheckState.Checked;

                SetCheckedListBox(clb_SequencesFilter, ckb_All_sequence.Checked);
                SetCheckedListBox(clb_submissionType, ckb_All_subType.Checked);
                SetCheckedListBox(clb_country, ckb_All_country.Checked);

                // Each module box that changes fires CheckTreeView, which re-checks that module's
                // subtree.
                foreach (Control control in this.gb_Modules.Controls)
                {
                    if (control is CheckBox)
                    {
                        CheckBox moduleCheckBox = control as CheckBox;
                        if (moduleCheckBox != null)
                        {
                            moduleCheckBox.Checked = true;
                        }
                    }
                }

                FilterApi.SetTreeView(tv_section.Nodes, true);

                if (FilterInfo.regionData.NoRevisionOrBookmarks)
                {
                    FilterInfo.regionData.BusinessType = BusinessType.ALL;
                }

                if (ECTDInfo.all_submissionDate.Count > 0)
                {
                    dateTime_from.Value = ECTDInfo.all_submissionDate.Values.Min();
                    dateTime_to.Value = ECTDInfo.all_submissionDate.Values.Max();
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "Reset filter error", ex.ToString());
            }
        }

        /// <summary>
        /// Each SetItemChecked raises ItemCheck, whose handler updates the All box. The loop is
        /// skipped while CheckedListBoxFlag is lowered.
        /// </summary>
        private void SetCheckedListBox(CheckedListBox list, bool check)
        {
            if (CheckedListBoxFlag)
            {
                for (int i = 0; i < list.Items.Count; i++)
                {
                    list.SetItemChecked(i, check);
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires only when Checked changes. Checked is true for both Checked and
        /// Indeterminate, so moving between those two states does not reach here.
        /// </summary>
        private void ckb_All_sequence_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedListBox(clb_SequencesFilter, this.ckb_All_sequence.Checked);
        }

        private void ckb_All_subType_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedListBox(clb_submissionType, this.ckb_All_subType.Checked);
        }

        private void ckb_All_country_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedListBox(clb_country, this.ckb_All_country.Checked);
        }

        /// <summary>
        /// Each module box sets the checked state of the top-level node with the matching name,
        /// together with its subtree.
        /// </summary>
        private void ckb_M1_CheckedChanged(object sender, EventArgs e)
        {
            CheckTreeView("m1", this.ckb_M1.Checked);
        }

        private void ckb_M2_CheckedChanged(object sender, EventArgs e)
        {
            CheckTreeView("m2", this.ckb_M2.Checked);
        }

        private void ckb_M3_CheckedChanged(object sender, EventArgs e)
        {
            CheckTreeView("m3", this.ckb_M3.Checked);
        }

        private void ckb_M4_CheckedChanged(object sender, EventArgs e)
        {
            CheckTreeView("m4", this.ckb_M4.Checked);
        }

        private void ckb_M5_CheckedChanged(object sender, EventArgs e)
        {
            CheckTreeView("m5", this.ckb_M5.Checked);
        }

        /// <summary>
        /// Only top-level nodes are compared with the name. Nothing happens while setMoudleFlag is
        /// lowered, which SetMoudle does. For example, checking one child of an unchecked m3 checks
        /// m3 and then ckb_M3. Without the guard, that box change would check every m3 child, not
        /// just the one the user picked.
        /// </summary>
        private void CheckTreeView(string moudle, Boolean state)
        {
            if (setMoudleFlag)
            {
                foreach (TreeNode node in this.tv_section.Nodes)
                {
                    if (node.Name == moudle)
                    {
                        node.Checked = state;
                        FilterApi.SetTreeView(node.Nodes, state);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the top-level node states onto the module boxes without letting those boxes write
        /// back to the tree.
        /// </summary>
        private void SetMoudle()
        {
            setMoudleFlag = false;
            foreach (TreeNode node in this.tv_section.Nodes)
            {
                switch (node.Name)
                {
                    case "m1":
                        this.ckb_M1.Checked = node.Checked;
                        break;
                    case "m2":
                        this.ckb_M2.Checked = node.Checked;
                        break;
                    case "m3":
                        this.ckb_M3.Checked = node.Checked;
                        break;
                    case "m4":
                        this.ckb_M4.Checked = node.Checked;
                        break;
                    case "m5":
                        this.ckb_M5.Checked = node.Checked;
                        break;
                    default:
                        break;
                }
            }
            setMoudleFlag = true;
        }

        /// <summary>
        /// The flag is lowered while checks cascade, so node checks set by SetTreeView and
        /// ParentChecked do not re-enter this handler. Children take the node's state first, then
        /// the parents are updated.
        /// </summary>
        private void tv_section_AfterCheck(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            if (AfterCheckFlag)
            {
                AfterCheckFlag = false;
                if (e.Object is TreeNode)
                {
                    TreeNode node = (TreeNode)(e.Object);

                    System.Console.WriteLine(node.Name);
                    FilterApi.SetTreeView(node.Nodes, node.Checked);

                    ParentChecked(node);
                }
                AfterCheckFlag = true;
            }
        }

        /// <summary>
        /// A checked child checks its parent. An unchecked child leaves its parent checked only if
        /// a sibling is still checked. At the root the module boxes are synced. Example: m2 has
        /// checked children a and b. Unchecking b leaves m2 checked because of a. Unchecking a as
        /// well unchecks m2 and then ckb_M2.
        /// </summary>
        private void ParentChecked(TreeNode node)
        {
            if (node.Parent == null)
            {
                SetMoudle();
            }
            else
            {
                if (node.Checked)
                {
                    node.Parent.Checked = node.Checked;
                }
                else
                {
                    node.Parent.Checked = PeerChecked(node);
                }

                ParentChecked(node.Parent);
            }
        }

        /// <summary>
        /// Looks at siblings in both directions and leaves out the node itself, so an only child
        /// gives false.
        /// </summary>
        private Boolean PeerChecked(TreeNode node)
        {

            if (node == null)
            {
                return false;
            }


            return PeerPrevNodeChecked(node.PrevNode) || PeerNextNodeChecked(node.NextNode);
        }

        /// <summary>
        /// Walks to later siblings and stops at the first checked one.
        /// </summary>
        private Boolean PeerNextNodeChecked(TreeNode node)
        {
            if (node == null)
            {
                return false;
            }
            return node.Checked ? node.Checked : PeerNextNodeChecked(node.NextNode);
        }

        /// <summary>
        /// Walks to earlier siblings and stops at the first checked one.
        /// </summary>
        private Boolean PeerPrevNodeChecked(TreeNode node)
        {
            if (node == null)
            {
                return false;
            }
            return node.Checked ? node.Checked : PeerPrevNodeChecked(node.PrevNode);
        }

        /// <summary>
        /// Get CheckState by CheckBoxList
        /// </summary> 
        private CheckState GetCheckedListBox(CheckedListBox list, int index)
        {
            // ItemCheck is raised before the item changes, so the item at the given index is
            // counted by its inverted state, which is the state it is about to take. Example:
            // three items all checked and index 1 being unchecked gives num = 2, so the result is
            // Indeterminate. A count of 0, or an empty list, gives Unchecked.
            CheckState checkState = CheckState.Unchecked;
            int num = 0;
            for (int i = 0; i < list.Items.Count; i++)
            {
                if (i == index)
                {
                    if (!list.GetItemChecked(i))
                    {
                        num++;
                    }
                }
                else
                {
                    if (list.GetItemChecked(i))
                    {
                        num++;
                    }
                }
            }
            if (num > 0)
            {
                checkState = num == list.Items.Count ? CheckState.Checked : CheckState.Indeterminate;
            }
            return checkState;
        }

        /// <summary>
        /// The flag is lowered so that the All box change does not reset every item. Example:
        /// checking one item when none are checked makes the box Indeterminate, which makes Checked
        /// true. Without the flag, that change would check every item.
        /// </summary>
        private void clb_submissionType_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBoxFlag = false;
            ckb_All_subType.CheckState = GetCheckedListBox(clb_submissionType, e.Index);
            CheckedListBoxFlag = true;
        }

        private void clb_SequencesFilter_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBoxFlag = false;
            ckb_All_sequence.CheckState = GetCheckedListBox(clb_SequencesFilter, e.Index);
            CheckedListBoxFlag = true;
        }

        private void clb_country_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBoxFlag = false;
            ckb_All_country.CheckState = GetCheckedListBox(clb_country, e.Index);
            CheckedListBoxFlag = true;
        }

        private void FilterSettings_Resize(object sender, EventArgs e)
        {
            CommonApi.SetAutoSize(this);
        }

        private void FilterSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }
        
        #region Variables
        /// <summary>
        /// The number of pixels added to both the sequence group and the type group when the date
        /// group stays hidden.
        /// </summary>
        private int FLAG_COUNTRY_HEIGHT = 46;
        /// <summary>
        /// While this is false, SetCheckedListBox does nothing.
        /// </summary>
        private Boolean CheckedListBoxFlag = true;
        /// <summary>
        /// While this is false, CheckTreeView does nothing.
        /// </summary>
        private Boolean setMoudleFlag = true;
        public Boolean setFilterFlag = false;
        // treeview AfterCheck statue 
        private Boolean AfterCheckFlag = true;
        #endregion
    }
}
