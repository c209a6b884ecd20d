/*
 * Builds document lifecycle chains from context-of-use (cou) records and places them in the
 * viewer's tree views. AnalyzeCouLifeCycle runs once per cou, and its regulatory twin once per cou
 * and activity. Both link each replacing, suspending or appending cou to its target through
 * AddLifeCycle, filing the pair into sequence buckets. AnalyzeLifecycle then unrolls those buckets
 * into chains: level 0 is the head, and chains whose head level holds several cous are marked as
 * groups. ShowLifeCycle and ShowContextGroupInfo read the chains to hang lifecycle and group nodes
 * under section nodes, and AddGroupNodes remembers group nodes so ClearContextGroupNode can detach
 * them. All state is static and shared, so InitLifecycleInfo must run first and the per-cou pass
 * must finish before AnalyzeLifecycle.
 */
using LidorSystems.IntegralUI.Lists;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Only static members, so the dictionaries act as process-wide state: the all_ set serves the
    /// cumulative view, the _Regulatory set holds the same shapes split by regulatory key, and the
    /// node dictionaries remember group nodes per tree view kind.
    /// </summary>
    class LifecycleApi
    {
        /// <summary>
        /// Keyed by the chain key GetLifeCycleKeyByRelated returns for a link; each value files
        /// every linked cou under its sequence number, so links that produce the same key merge
        /// into one bucket.
        /// </summary>
        public static Dictionary<string, INFO_LifecycleSequence> all_LifecycleSequence = new Dictionary<string, INFO_LifecycleSequence>();
        /// <summary>
        /// Chains built by AnalyzeLifecycle, keyed by the id of the chain's head cou (its show
        /// key); each inner list is one sequence's cous, head level first, e.g. [[B],[A]] when B in
        /// sequence 0002 replaces A in 0001.
        /// </summary>
        public static Dictionary<string, List<List<INFO_contextOfUse>>> all_Lifecycle = new Dictionary<string, List<List<INFO_contextOfUse>>>();
        /// <summary>
        /// Subset of all_Lifecycle whose head level holds more than one cou; the lists are the same
        /// objects, not copies. ShowLifeCycle skips these keys, while ShowContextGroupInfo draws
        /// only these.
        /// </summary>
        public static Dictionary<string, List<List<INFO_contextOfUse>>> all_ContextGroupLifecycle = new Dictionary<string, List<List<INFO_contextOfUse>>>();

        /// <summary>
        /// Same shapes as the three fields above with an outer key per regulatory key; filled by
        /// the regulatory per-cou pass and by AnalyzeLifecycle called with a non-empty key.
        /// </summary>
        public static Dictionary<string, Dictionary<string, INFO_LifecycleSequence>> lifecycleSequence_Regulatory = new Dictionary<string, Dictionary<string, INFO_LifecycleSequence>>();
        public static Dictionary<string, Dictionary<string, List<List<INFO_contextOfUse>>>> lifecycle_Regulatory = new Dictionary<string, Dictionary<string, List<List<INFO_contextOfUse>>>>();
        public static Dictionary<string, Dictionary<string, List<List<INFO_contextOfUse>>>> contextGroupLifeCycle_Regulatory = new Dictionary<string, Dictionary<string, List<List<INFO_contextOfUse>>>>();
        /// <summary>
        /// Per regulatory key, the linking cous whose target belongs to a different regulatory key;
        /// a cou leaves this list again once a cou with the same key becomes a link target inside
        /// the activity.
        /// </summary>
        public static Dictionary<string, List<INFO_contextOfUse>> noLifeCycleCou_Regulatory = new Dictionary<string, List<INFO_contextOfUse>>();


        /// <summary>
        /// Nodes registered by AddGroupNodes, one dictionary per tree view kind; the first node
        /// registered for a key wins, and ClearContextGroupNode detaches them all.
        /// </summary>
        public static Dictionary<string, TreeNode> contextGroupNodes_Toc = new Dictionary<string, TreeNode>();
        public static Dictionary<string, TreeNode> contextGroupNodes_Study = new Dictionary<string, TreeNode>();
        public static Dictionary<string, TreeNode> contextGroupNodes_Regulatory = new Dictionary<string, TreeNode>();

        /// <summary>
        /// Titles of the two nodes ShowContextGroupInfo builds per group: one for the shown level
        /// and one for a folder holding every other level.
        /// </summary>
        const string strContextGroup = "Lifecycle Group";
        const string strContextGroupInvalid = "Replaced and suspended";

        /// <summary>
        /// 生命周期，初始化
        /// </summary>
        public static void InitLifecycleInfo()
        {
            // Empties every analysis dictionary, cumulative and per activity, plus the node
            // registries; the builders below only add to existing entries, so without this a
            // previous dossier's chains would merge into the new one.
            LifecycleApi.all_LifecycleSequence.Clear();
            LifecycleApi.all_Lifecycle.Clear();
            LifecycleApi.all_ContextGroupLifecycle.Clear();

            LifecycleApi.lifecycleSequence_Regulatory.Clear();
            LifecycleApi.lifecycle_Regulatory.Clear();
            LifecycleApi.contextGroupLifeCycle_Regulatory.Clear();
            noLifeCycleCou_Regulatory.Clear();

            InitContextGroupNodes();
        }
        /// <summary>
        /// Forgets the registered nodes without detaching them from their trees;
        /// ClearContextGroupNode is the variant that also removes the nodes.
        /// </summary>
        public static void InitContextGroupNodes()
        {
            LifecycleApi.contextGroupNodes_Toc.Clear();
            LifecycleApi.contextGroupNodes_Study.Clear();
            LifecycleApi.contextGroupNodes_Regulatory.Clear();
        }

        /// <summary>
        /// 记录生命周期
        /// </summary>
        /// <param name="cou"> cou </param>
        public static void AnalyzeCouLifeCycle(INFO_contextOfUse cou)
        {
            // Classifies one cou by status code and records the link it makes: an active cou
            // replaces each id in relatedContextOfUse_s, a suspended cou targets its own id, and
            // an appending cou targets appendContextOfUse. Every target id lands in list_modifyId,
            // which AnalyzeSeqLifecycle later uses both to split head cous and to follow the chain
            // into older sequences.
            try
            {
                //针对当前所有Sequence， 收集record lifecycle信息
                if (StatusCodeType.IsActive(cou.statusCode))
                {
                    //当前Cou里： replace 收集信息
                    if (!cou.isLifeCycle)
                    {
                        // A cou already flagged by an earlier link keeps the status that link gave
                        // it, e.g. Replaced when a cou pointing at it was processed first.
                        cou.lifecycleStatus = LifecycleStatus.Current;
                    }
                    if (cou.relatedContextOfUse_s.Count > 0)
                    {
                        for (int i = 0; i < cou.relatedContextOfUse_s.Count; i++)
                        {
                            // Each related id gets a Replaced link; AddLifcycleToList then decides
                            // from the chain key whether the target really turns Replaced.
                            cou.lifecycleOperation = LifecycleOperation.Replace;
                            AddModifyId(cou.list_modifyId, cou.relatedContextOfUse_s[i]);
                            AddLifeCycle(cou.relatedContextOfUse_s[i], cou, LifecycleStatus.Replaced, string.Empty);
                        }
                    }
                }
                else if (StatusCodeType.IsSuspended(cou.statusCode))
                {
                    //当前Cou里： suspend 收集信息
                    cou.lifecycleOperation = LifecycleOperation.Suspended;
                    // A suspension's modify id is the cou's own id, so the link runs from the cou
                    // back to itself.
                    AddModifyId(cou.list_modifyId, cou.id);
                    AddLifeCycle(cou.id, cou, LifecycleStatus.Suspended, string.Empty);
                }
                else if (StatusCodeType.IsAppend(cou.statusCode))
                {
                    //当前Cou里： Append 收集信息
                    cou.lifecycleStatus = LifecycleStatus.Current;
                    cou.lifecycleOperation = LifecycleOperation.Append;
                    AddModifyId(cou.list_modifyId, cou.appendContextOfUse);
                    // Passed as Current, but AddLifcycleToList marks the target Appended because
                    // lifecycleOperation is Append.
                    AddLifeCycle(cou.appendContextOfUse, cou, LifecycleStatus.Current, string.Empty);
                }
                else
                {
                    // Any other status code leaves the cou outside every link.
                    cou.lifecycleStatus = LifecycleStatus.Current;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the cou keeps whatever fields were set before the
                // exception.
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "analyze cou lifeCycle error ", ex.ToString());
            }
        }
        /// <summary>
        /// Keeps list_modifyId free of repeats, so the comma-joined grouping key in
        /// AnalyzeSeqLifecycle comes out the same for cous touching the same targets.
        /// </summary>
        public static void AddModifyId(List<string> list_modifyId, string cou_id)
        {
            if (!list_modifyId.Contains(cou_id))
            {
                list_modifyId.Add(cou_id);
            }
        }
        /// <summary>
        /// 生命周期加入到dic中
        /// </summary>
        /// <param name="related_id">被Append/replace/Suspend的COU的ID</param>
        /// <param name="cou">带有replace/Suspend/Append的ID</param>
        /// <param name="PreviousStatus">被上面ID改变之前的状态</param>
        public static void AddLifeCycle(string related_id, INFO_contextOfUse cou, LifecycleStatus PreviousStatus, string regulatoryKey)
        {
            try
            {
                // Ids missing from ECTDInfo.all_contextOfUse are ignored without logging, and both
                // isLifeCycle flags stay unchanged.
                if (ECTDInfo.all_contextOfUse.ContainsKey(related_id))
                {
                    INFO_contextOfUse related_cou = ECTDInfo.all_contextOfUse[related_id];
                    if (string.IsNullOrEmpty(regulatoryKey))
                    {
                        // When the lookup yields the very object passed in, as a suspension's own
                        // id can, nothing is recorded and neither flag is set; the regulatory
                        // branch has no such check.
                        if (related_cou == cou)
                        {
                            return;
                        }
                        // In the cumulative pass every link goes into the one shared set of
                        // buckets.
                        AddLifcycleToList(all_LifecycleSequence, cou, related_cou, PreviousStatus);
                    }
                    else
                    {
                        // Only links whose target belongs to this regulatory key are recorded for
                        // the activity; otherwise the linking cou is parked in
                        // noLifeCycleCou_Regulatory instead.
                        if (related_cou.regulatoryKey.Equals(regulatoryKey))
                        {
                            if (!lifecycleSequence_Regulatory.ContainsKey(regulatoryKey))
                            {
                                lifecycleSequence_Regulatory.Add(regulatoryKey, new Dictionary<string, INFO_LifecycleSequence>());
                            }
                            AddLifcycleToList(lifecycleSequence_Regulatory[regulatoryKey], cou, related_cou, PreviousStatus);
                            // Once the target is part of a chain in this activity, it no longer
                            // counts there as a cou without a lifecycle.
                            DelNoLifecycleCouForRegulatory(related_cou, regulatoryKey);
                        }
                        else
                        {
                            AddNoLifecycleCouToRegulatory(cou, regulatoryKey);
                        }
                    }
                    // Both ends are flagged even for a cross-activity link; AnalyzeCouLifeCycle's
                    // status default and the regulatory filter in ShowContextGroupInfo both read
                    // these flags.
                    related_cou.isLifeCycle = true;
                    cou.isLifeCycle = true;
                }
            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "AddLifeCycle error ", ex.ToString());
            }
        }
        public static void AddLifcycleToList(Dictionary<string, INFO_LifecycleSequence> dic_lifecycleSequence, INFO_contextOfUse cou, INFO_contextOfUse related_cou, LifecycleStatus PreviousStatus)
        {
            try
            {
                // The chain key comes from the linking cou and its target; links that produce the
                // same key share one INFO_LifecycleSequence, and the key is also stored on the
                // cou.
                string lifeCycleFirstKey = cou.GetLifeCycleKeyByRelated(related_cou);
                cou.lifeCycleFirstKey = lifeCycleFirstKey;
                INFO_LifecycleSequence lifecycleSequence = new INFO_LifecycleSequence();
                if (!dic_lifecycleSequence.ContainsKey(lifeCycleFirstKey))
                {
                    dic_lifecycleSequence.Add(lifeCycleFirstKey, lifecycleSequence);
                }
                else
                {
                    lifecycleSequence = dic_lifecycleSequence[lifeCycleFirstKey];
                }

                // Both ends are filed under their own sequence numbers and deduplicated by id, so
                // repeating a link between the same cous adds nothing.
                ChecAndAddkSeqCou(lifecycleSequence, related_cou);

                ChecAndAddkSeqCou(lifecycleSequence, cou);

                // Status changes only while the target is still Current or NA, so a target already
                // Replaced, Suspended or Appended keeps its first status. E.g. B replaces A: with
                // key equal to B.id, A is set Current; with any other key, A becomes Replaced.
                if (CheckLifecyleStatus(related_cou.lifecycleStatus))
                {
                    if (PreviousStatus == LifecycleStatus.Replaced && lifeCycleFirstKey == cou.id)
                    {
                        //replaced:seqi+1，related_cou-seqi变为current
                        //suspend：seqi+1，
                        //append：seqi，seqi的last变成current. append接着引发replaced
                        //append：seqi+1, seqi的last变成current.append接着引发replaced
                        //补充逻辑：
                        //1. seqA->seqB.Replaced,
                        //2. seqB->seqC.Replace again. seqC的pdf,xml也置为current
                        related_cou.lifecycleStatus = LifecycleStatus.Current;
                    }
                    else if (cou.lifecycleOperation == LifecycleOperation.Append)
                    {
                        // An append target becomes Appended whatever PreviousStatus was passed in.
                        related_cou.lifecycleStatus = LifecycleStatus.Appended;
                    }
                    else
                    {
                        // This is Replaced for a replace whose key is not the linking cou's id,
                        // and Suspended for a suspension.
                        related_cou.lifecycleStatus = PreviousStatus;
                    }
                }
            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "AddLifcycleToList error ", ex.ToString());
            }
        }

        /// <summary>
        /// 记录生命周期---生成每个cou即一个cou产生的生命周期的 COU List列表
        /// </summary>
        public static void AnalyzeLifecycle(string regulatoryKey)
        {
            try
            {
                // An empty key builds the cumulative chains; any other key builds that activity's
                // chains and does nothing when no link was recorded for it. Output dictionaries
                // are created on demand and never cleared here, so rerunning without
                // InitLifecycleInfo adds to earlier results.
                if (string.IsNullOrEmpty(regulatoryKey))
                {
                    AnalyzeLifecycle_One(all_LifecycleSequence, all_Lifecycle, all_ContextGroupLifecycle, regulatoryKey);
                }
                else
                {
                    if (lifecycleSequence_Regulatory.ContainsKey(regulatoryKey))
                    {
                        if (!lifecycle_Regulatory.ContainsKey(regulatoryKey))
                        {
                            lifecycle_Regulatory.Add(regulatoryKey, new Dictionary<string, List<List<INFO_contextOfUse>>>());
                        }
                        if (!contextGroupLifeCycle_Regulatory.ContainsKey(regulatoryKey))
                        {
                            contextGroupLifeCycle_Regulatory.Add(regulatoryKey, new Dictionary<string, List<List<INFO_contextOfUse>>>());
                        }
                        AnalyzeLifecycle_One(lifecycleSequence_Regulatory[regulatoryKey]
                            , lifecycle_Regulatory[regulatoryKey], contextGroupLifeCycle_Regulatory[regulatoryKey], regulatoryKey);
                    }
                }


            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "AnalyzeLifecycle error ", ex.ToString());
            }

        }
        public static void AnalyzeLifecycle_One(Dictionary<string, INFO_LifecycleSequence> dic_lifecycleSequence, Dictionary<string, List<List<INFO_contextOfUse>>> dic_lifecycle
            , Dictionary<string, List<List<INFO_contextOfUse>>> dic_groupLifecycle, string regulatoryKey)
        {
            try
            {
                // Each bucket unrolls into one or more chains in dic_lifecycle, and several
                // buckets may add levels to the same show key.
                foreach (KeyValuePair<string, INFO_LifecycleSequence> lifecyclesequenceKeyValuePair in dic_lifecycleSequence)
                {
                    AnalyzeSeqLifecycle(lifecyclesequenceKeyValuePair.Value.dic_info, dic_lifecycle, regulatoryKey);
                }

                foreach (KeyValuePair<string, List<List<INFO_contextOfUse>>> lifecycleKeyValuePair in dic_lifecycle)
                {
                    // A chain counts as a group when its head level holds more than one cou, e.g.
                    // B1 and B2 in 0003 both replacing A. The list object is shared, not copied,
                    // and an existing entry for the key is kept.
                    if (lifecycleKeyValuePair.Value.First().Count > 1)
                    {
                        if (!dic_groupLifecycle.ContainsKey(lifecycleKeyValuePair.Key))
                        {
                            dic_groupLifecycle.Add(lifecycleKeyValuePair.Key, lifecycleKeyValuePair.Value);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "AnalyzeLifecycle_One error ", ex.ToString());
            }
        }
        public static void AnalyzeSeqLifecycle(Dictionary<string, List<INFO_contextOfUse>> dic_seqLifecycle, Dictionary<string, List<List<INFO_contextOfUse>>> dic_lifecycle, string regulatoryKey)
        {
            try
            {
                // Stays empty until a sequence with a Current or NA cou is met; that cou's id then
                // names the chain, and every later-visited sequence is read as a level of it.
                string lifeCycleShowKey = string.Empty;
                // Sequence keys visited so far in this call; they are stripped from the copy
                // handed to each recursive pass.
                List<string> list_allKeys = new List<string>();
                // Ids that the chain's levels have modified so far; a cou in a later level joins
                // the chain only if its id is in this list.
                List<string> list_allModifyId = new List<string>();
                List<string> allKeys = new List<string>(dic_seqLifecycle.Keys);

                // Walks the keys from the last enumerated back to the first; the first key that
                // yields a head cou becomes level 0.
                for (int i = allKeys.Count - 1; i >= 0; i--)
                {
                    string key = allKeys[i];
                    List<INFO_contextOfUse> lstCou = dic_seqLifecycle[key];
                    if (lstCou.Count > 0)
                    {
                        if (string.IsNullOrEmpty(lifeCycleShowKey))
                        {
                            // Cous of the head sequence are split by the comma-joined ids they
                            // modified, so cous touching different targets end up in different
                            // chains.
                            List<List<INFO_contextOfUse>> list_td = lstCou.GroupBy(info => string.Join(",", info.list_modifyId)).Select(group => group.ToList()).ToList();
                            // With several groups, each one is analysed separately against the
                            // same other sequences. E.g. B1 modifies [A] and B2 modifies [C]: two
                            // recursive calls see only B1 or only B2 under this key.
                            if (list_td.Count > 1)
                            {
                                Dictionary<string, List<INFO_contextOfUse>> dic_tmp = dic_seqLifecycle.ToDictionary(t => t.Key, t => t.Value);
                                dic_tmp.Remove(key);

                                foreach (List<INFO_contextOfUse> list_tdv in list_td)
                                {
                                    // Copied per group so that each recursive call edits its own
                                    // dictionary; the lists inside are shared.
                                    Dictionary<string, List<INFO_contextOfUse>> tmp = new Dictionary<string, List<INFO_contextOfUse>>(dic_tmp);
                                    tmp.Add(key, list_tdv);
                                    AnalyzeSeqLifecycle(tmp, dic_lifecycle, regulatoryKey);
                                }
                                // The recursive calls have covered this key, so the loop must not
                                // go on with the mixed list.
                                return;
                            }

                            // Only Current or NA cous can head a chain; when there are none, this
                            // sequence is skipped and the next key is tried as head.
                            List<INFO_contextOfUse> list_firstcou = lstCou.FindAll(t => CheckLifecyleStatus(t.lifecycleStatus));
                            if (list_firstcou.Count > 0)
                            {
                                // The first current cou's id names the chain, and the other
                                // current cous of the sequence join the head level with it.
                                lifeCycleShowKey = list_firstcou.First().id;

                                if (!dic_lifecycle.ContainsKey(lifeCycleShowKey))
                                {
                                    dic_lifecycle.Add(lifeCycleShowKey, new List<List<INFO_contextOfUse>>());
                                }

                                // list_allModifyId is still empty here, so the whole head list is
                                // kept and its modify ids seed the filter.
                                AddNonDuplicateCou(dic_lifecycle, lifeCycleShowKey, key, list_firstcou, regulatoryKey, list_allModifyId);
                            }
                        }
                        else
                        {
                            // Later levels take only cous whose status is neither Current nor NA,
                            // and AddNonDuplicateCou keeps just those the chain modified.
                            List<INFO_contextOfUse> list_cou = lstCou.FindAll(t => !CheckLifecyleStatus(t.lifecycleStatus));

                            if (list_cou.Count > 0)
                            {
                                AddNonDuplicateCou(dic_lifecycle, lifeCycleShowKey, key, list_cou, regulatoryKey, list_allModifyId);
                            }

                            // A fresh pass over the keys not yet visited, this one included, lets
                            // this sequence head its own chain when it still holds a current cou;
                            // the outer loop then carries on with the chain it is building.
                            Dictionary<string, List<INFO_contextOfUse>> tmp = dic_seqLifecycle.ToDictionary(t => t.Key, t => t.Value);
                            foreach (string key2 in list_allKeys)
                            {
                                tmp.Remove(key2);
                            }
                            AnalyzeSeqLifecycle(tmp, dic_lifecycle, regulatoryKey);
                        }
                    }

                    // Recorded even when the sequence added nothing, so the recursive passes
                    // started later in this loop skip it.
                    list_allKeys.Add(key);
                }

            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "AnalyzeLifecycle_One error ", ex.ToString());
            }
        }
        public static void AddNonDuplicateCou(Dictionary<string, List<List<INFO_contextOfUse>>> dic_lifecycle, string lifeCycleShowKey, string infoKey, List<INFO_contextOfUse> infoValue, string regulatoryKey, List<string> list_allModifyId)
        {
            try
            {
                List<List<INFO_contextOfUse>> value;
                // Does nothing unless AnalyzeSeqLifecycle already created the chain entry for
                // lifeCycleShowKey.
                if (dic_lifecycle.TryGetValue(lifeCycleShowKey, out value))
                {
                    List<INFO_contextOfUse> first = null;
                    if (value.Count > 0)
                    {
                        // Looks for a level already holding cous of sequence infoKey, so a
                        // sequence reached twice, e.g. through separate recursive passes, merges
                        // into one level instead of repeating it.
                        first = value.Find(t => t.Any() && t.First().sequenceNumber == infoKey);
                    }
                    List<INFO_contextOfUse> lst_newinfoValue = infoValue;
                    // An empty filter means this is the head level, and everything passed in is
                    // kept; otherwise only cous whose id a previous level modified are kept, e.g.
                    // A when B's list_modifyId is [A].
                    if (list_allModifyId.Count != 0)
                    {
                        lst_newinfoValue = infoValue.Where(x => list_allModifyId.Contains(x.id)).ToList();
                        if (lst_newinfoValue.Count == 0)
                        {
                            return;
                        }
                    }
                    // Each kept cou records this chain's show key, so one cou can belong to
                    // several chains.
                    SetLifeCycleShowKey(lst_newinfoValue, lifeCycleShowKey, regulatoryKey);
                    if (first == null)
                    {
                        value.Add(lst_newinfoValue);
                    }
                    else
                    {
                        foreach (INFO_contextOfUse cou in lst_newinfoValue)
                        {
                            if (!first.Contains(cou))
                            {
                                first.Add(cou);
                            }
                        }
                    }
                    // The filter grows with the targets of the cous just kept, so the next level
                    // accepts what they replaced, e.g. Z when A's list_modifyId is [Z].
                    foreach (INFO_contextOfUse cou in lst_newinfoValue)
                    {
                        list_allModifyId.AddRange(cou.list_modifyId);
                    }
                }

            }
            catch
            {

            }

        }
        public static void SetLifeCycleShowKey(List<INFO_contextOfUse> list_cou, string lifeCycleShowKey, string regulatoryKey)
        {
            // Cumulative chains go to list_lifeCycleShowKey and per-activity chains to
            // list_lifeCycleShowKey_Regulatory, keeping the two views apart; repeats are skipped.
            foreach (INFO_contextOfUse cou in list_cou)
            {
                if (string.IsNullOrEmpty(regulatoryKey))
                {
                    if (!cou.list_lifeCycleShowKey.Contains(lifeCycleShowKey))
                    {
                        cou.list_lifeCycleShowKey.Add(lifeCycleShowKey);
                    }
                }
                else
                {
                    if (!cou.list_lifeCycleShowKey_Regulatory.Contains(lifeCycleShowKey))
                    {
                        cou.list_lifeCycleShowKey_Regulatory.Add(lifeCycleShowKey);
                    }
                }
            }
        }
        public static void SetLifeCycleShowKey_new(INFO_contextOfUse cou, string lifeCycleShowKey, string regulatoryKey)
        {
            // Single-cou form of SetLifeCycleShowKey, following the same rules.
            if (string.IsNullOrEmpty(regulatoryKey))
            {
                if (!cou.list_lifeCycleShowKey.Contains(lifeCycleShowKey))
                {
                    cou.list_lifeCycleShowKey.Add(lifeCycleShowKey);
                }
            }
            else
            {
                if (!cou.list_lifeCycleShowKey_Regulatory.Contains(lifeCycleShowKey))
                {
                    cou.list_lifeCycleShowKey_Regulatory.Add(lifeCycleShowKey);
                }
            }
        }


        public static bool CheckLifecyleStatus(LifecycleStatus status)
        {
            // NA counts as Current: such a cou can head a chain and is never read as a superseded
            // level.
            return (status == LifecycleStatus.Current || status == LifecycleStatus.NA ? true : false);
        }

        public static void ChecAndAddkSeqCou(INFO_LifecycleSequence lifecycleSequence, INFO_contextOfUse cou)
        {
            // One list per sequence number, created on first use; a cou whose id is already listed
            // is not added again.
            if (!lifecycleSequence.dic_info.ContainsKey(cou.sequenceNumber))
            {
                lifecycleSequence.dic_info.Add(cou.sequenceNumber, new List<INFO_contextOfUse>());
            }
            if (lifecycleSequence.dic_info[cou.sequenceNumber].FindAll(t => t.id == cou.id).Count == 0)
            {
                lifecycleSequence.dic_info[cou.sequenceNumber].Add(cou);
            }
        }


        #region show
        public static void ShowLifeCycle(string treeViewName, Dictionary<string, List<List<INFO_contextOfUse>>> lifeCycleList, string viewFlag, Dictionary<string, TreeNode> dic_treeview)
        {
            try
            {
                // lifeCycleList is either all_Lifecycle, with viewFlag empty, or one activity's
                // chains, with viewFlag holding its regulatory key.
                foreach (KeyValuePair<string, List<List<INFO_contextOfUse>>> lifeCycleKeyValuePair in lifeCycleList)
                {
                    // Group chains are drawn by ShowContextGroupInfo instead, and a show key with
                    // no known cou has no section to hang under.
                    if (ECTDInfo.all_contextOfUse.ContainsKey(lifeCycleKeyValuePair.Key) && !all_ContextGroupLifecycle.ContainsKey(lifeCycleKeyValuePair.Key))
                    {
                        // In an activity view, a chain is nested only when it matches the
                        // cumulative chain level by level; otherwise each cou is attached on its
                        // own further below.
                        bool isShowChild = string.IsNullOrEmpty(viewFlag) || IsCorrectGroupLifeCycle(lifeCycleKeyValuePair.Key, lifeCycleKeyValuePair.Value);
                        if (isShowChild)
                        {
                            TreeNode tn_lifeCycle = TreeViewApi.GetNewNode();
                            INFO_NodeTag tag_lifeCycle = new INFO_NodeTag();

                            //生命周期时，选择在哪个层次下显示
                            //Suspend的情况，取下一个层次；Append的情况，取最后一个层次
                            int applyIndex = 0;
                            // The lifecycle node's cou comes from level 0, from level 1 when level
                            // 0 is a suspension, and from the last level when that level is
                            // Appended. E.g. three levels whose last is Appended give index 2, and
                            // single-level chains always use level 0.
                            if (lifeCycleKeyValuePair.Value.Count > 1)
                            {
                                if (lifeCycleKeyValuePair.Value[applyIndex].FirstOrDefault().lifecycleOperation == LifecycleOperation.Suspended)
                                {
                                    applyIndex++;
                                }

                                if (lifeCycleKeyValuePair.Value.LastOrDefault().FirstOrDefault().lifecycleStatus == LifecycleStatus.Appended)
                                {
                                    applyIndex = lifeCycleKeyValuePair.Value.Count - 1;
                                }
                            }


                            INFO_contextOfUse cou_Sections = null;
                            for (int i = 0; i < lifeCycleKeyValuePair.Value.Count; i++)
                            {
                                for (int j = 0; j < lifeCycleKeyValuePair.Value[i].Count; j++)
                                {
                                    INFO_contextOfUse cou = lifeCycleKeyValuePair.Value[i][j];
                                    //在lifeCycle层次下添加一个Replace/suspend节点
                                    if (applyIndex == i && cou_Sections == null)
                                    {
                                        // Only the first cou of the chosen level becomes the
                                        // lifecycle node itself; every other cou, in level order,
                                        // becomes a child of it.
                                        cou_Sections = cou;
                                        TreeViewApi.AddLifeCycleNode(tn_lifeCycle, tag_lifeCycle, cou, treeViewName);
                                    }
                                    else
                                    {
                                        TreeNode tn_tmp = TreeViewApi.GetNewNode();
                                        INFO_NodeTag tag_tmp = new INFO_NodeTag();
                                        TreeViewApi.AddLifeCycleNode(tn_tmp, tag_tmp, cou, treeViewName);
                                        tn_lifeCycle.Nodes.Add(tn_tmp);
                                    }
                                }
                            }


                            //添加生命周期信息到Sections节点
                            string sectionKey = ECTDInfo.all_contextOfUse[lifeCycleKeyValuePair.Key].GetSectionKey(viewFlag, treeViewName);
                            // The section is looked up through the chain's show-key cou rather
                            // than cou_Sections; when it is missing, the chosen cou goes to the
                            // error list instead.
                            TreeNode tn_Sections = TreeViewApi.FindNodeByDic(sectionKey, dic_treeview);
                            if (tn_Sections != null)
                            {
                                TreeViewApi.AddSectionsNode(treeViewName, cou_Sections, tn_Sections, tn_lifeCycle, dic_treeview, viewFlag);
                                // The new lifecycle node follows the expansion state of its
                                // section.
                                if (tn_Sections.IsExpanded == true)
                                {
                                    tn_lifeCycle.Expand();
                                }
                            }
                            else
                            {
                                TreeViewApi.AddErrorCou(cou_Sections, treeViewName);
                            }


                        }
                        else
                        {
                            for (int i = 0; i < lifeCycleKeyValuePair.Value.Count; i++)
                            {
                                for (int j = 0; j < lifeCycleKeyValuePair.Value[i].Count; j++)
                                {
                                    INFO_contextOfUse cou = lifeCycleKeyValuePair.Value[i][j];
                                    // In an activity view, cous from sequences mapped to another
                                    // regulatory key are left out.
                                    if (TreeViewName.IsRegulatoryView(treeViewName))
                                    {
                                        string key = TreeViewApi.GetRegulatoryKeyBySequence(cou.sequenceNumber);
                                        if (key != viewFlag)
                                        {
                                            continue;
                                        }
                                    }

                                    //在Sections层次下添加一个Replace/suspend节点
                                    TreeNode tn_tmp = TreeViewApi.GetNewNode();
                                    INFO_NodeTag tag_tmp = new INFO_NodeTag();
                                    TreeViewApi.AddLifeCycleNode(tn_tmp, tag_tmp, cou, treeViewName);

                                    //添加生命周期信息到Sections节点
                                    string sectionKey = ECTDInfo.all_contextOfUse[lifeCycleKeyValuePair.Key].GetSectionKey(viewFlag, treeViewName);
                                    // Every cou finds its section through the show-key cou, so all
                                    // of them land under the same section.
                                    TreeNode tn_Sections = TreeViewApi.FindNodeByDic(sectionKey, dic_treeview);
                                    if (tn_Sections != null)
                                    {
                                        TreeViewApi.AddSectionsNode(treeViewName, cou, tn_Sections, tn_tmp, dic_treeview, viewFlag);
                                    }
                                    else
                                    {
                                        TreeViewApi.AddErrorCou(cou, treeViewName);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "ShowLifeCycle error ", ex.ToString());
            }
        }
        public static void ShowContextGroupInfo(string treeViewName, Dictionary<string, List<List<INFO_contextOfUse>>> dic_groupLifeCycle, string viewFlag, Dictionary<string, TreeNode> dic_treeview)
        {
            try
            {
                // The cumulative view nests group levels under group nodes; the other view only
                // adds each current cou as a plain node.
                if (ECTDSettings.IsCumulativeView)
                {
                    foreach (KeyValuePair<string, List<List<INFO_contextOfUse>>> lifeCycleKeyValuePair in dic_groupLifeCycle)
                    {
                        // Only keys that are groups in the cumulative analysis are drawn, even
                        // when an activity's own chain has a head level with several cous.
                        if (all_ContextGroupLifecycle.ContainsKey(lifeCycleKeyValuePair.Key))
                        {
                            bool isShowChild = string.IsNullOrEmpty(viewFlag) || IsCorrectGroupLifeCycle(lifeCycleKeyValuePair.Key, lifeCycleKeyValuePair.Value);
                            if (isShowChild)
                            {
                                int showIndex = 0;
                                // The first cou of level 0 seeds both group nodes; below, it is
                                // replaced by the first cou of the shown level.
                                INFO_contextOfUse cou_Sections = lifeCycleKeyValuePair.Value.FirstOrDefault().FirstOrDefault();

                                TreeNode tn_contextGroup = GetContextGroupNode(lifeCycleKeyValuePair.Key, strContextGroup, treeViewName, cou_Sections);
                                // The '#i' suffix keeps this node's key distinct from the group
                                // node; it collects every level except the shown one.
                                TreeNode tn_contextGroupi = GetContextGroupNode(lifeCycleKeyValuePair.Key + "#i", strContextGroupInvalid, treeViewName, cou_Sections);

                                if (lifeCycleKeyValuePair.Value.Count > 1)
                                {

                                    // A suspended level 0 goes to the invalid folder, and level 1
                                    // becomes the visible group content.
                                    if (cou_Sections.lifecycleOperation == LifecycleOperation.Suspended)
                                    {
                                        showIndex++;
                                    }
                                }
                                for (int i = 0; i < lifeCycleKeyValuePair.Value.Count; i++)
                                {
                                    if (showIndex == i)
                                    {
                                        cou_Sections = lifeCycleKeyValuePair.Value[i].First();
                                        // Registration uses the shown level's sequence number, so
                                        // in an activity view the key is tied to that sequence's
                                        // regulatory key.
                                        AddContextGroupLifeCycleNode(tn_contextGroup, lifeCycleKeyValuePair.Value[i], treeViewName);

                                        //分组跳转信息塞到以所在sequence开头中的分组出现的第一个节点中
                                        AddGroupNodes(treeViewName, tn_contextGroup.Key, tn_contextGroup, cou_Sections.sequenceNumber);
                                        tn_contextGroup.Expand();
                                    }
                                    else
                                    {
                                        AddContextGroupLifeCycleNode(tn_contextGroupi, lifeCycleKeyValuePair.Value[i], treeViewName);
                                    }
                                }
                                // The invalid-levels folder is always added as the last child,
                                // after the cous that AddContextGroupLifeCycleNode inserted at the
                                // front.
                                tn_contextGroup.Nodes.Add(tn_contextGroupi);

                                // The group hangs under the section of the shown level's first
                                // cou.
                                string sectionKey = cou_Sections.GetSectionKey(viewFlag, treeViewName);
                                TreeNode tn_Sections = TreeViewApi.FindNodeByDic(sectionKey, dic_treeview);
                                if (tn_Sections != null && tn_contextGroup.Nodes.Count > 0)
                                {
                                    TreeViewApi.AddSectionsNode(treeViewName, cou_Sections, tn_Sections, tn_contextGroup, dic_treeview, viewFlag);
                                }

                            }
                            else
                            {
                                // A mismatching activity chain is flattened: each cou becomes its
                                // own node under its own section and is registered under its node
                                // key.
                                for (int i = 0; i < lifeCycleKeyValuePair.Value.Count; i++)
                                {
                                    for (int j = 0; j < lifeCycleKeyValuePair.Value[i].Count; j++)
                                    {
                                        //在Sections层次下添加一个Replace/suspend节点
                                        INFO_contextOfUse cou = lifeCycleKeyValuePair.Value[i][j];
                                        TreeNode tn_tmp = TreeViewApi.GetNewNode();
                                        INFO_NodeTag tag_tmp = new INFO_NodeTag();
                                        TreeViewApi.AddLifeCycleNode(tn_tmp, tag_tmp, cou, treeViewName);

                                        //添加生命周期信息到Sections节点
                                        string sectionKey = cou.GetSectionKey(viewFlag, treeViewName);
                                        TreeNode tn_Sections = TreeViewApi.FindNodeByDic(sectionKey, dic_treeview);
                                        if (tn_Sections != null)
                                        {
                                            TreeViewApi.AddSectionsNode(treeViewName, cou, tn_Sections, tn_tmp, dic_treeview, viewFlag);
                                        }
                                        else
                                        {
                                            TreeViewApi.AddErrorCou(cou, treeViewName);
                                        }

                                        //分组跳转信息塞到以所在sequence开头中的分组出现的第一个节点中
                                        AddGroupNodes(treeViewName, tn_tmp.Key, tn_tmp, cou.sequenceNumber);
                                    }

                                }
                            }


                        }
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, List<List<INFO_contextOfUse>>> GroupLifeCycleKeyValuePair in dic_groupLifeCycle)
                    {
                        if (all_ContextGroupLifecycle.ContainsKey(GroupLifeCycleKeyValuePair.Key))
                        {
                            for (int i = 0; i < GroupLifeCycleKeyValuePair.Value.Count; i++)
                            {
                                for (int j = 0; j < GroupLifeCycleKeyValuePair.Value[i].Count; j++)
                                {
                                    INFO_contextOfUse cou = GroupLifeCycleKeyValuePair.Value[i][j];
                                    // In an activity view, cous never linked in any lifecycle are
                                    // skipped.
                                    if (TreeViewName.IsRegulatoryView(treeViewName) && !cou.isLifeCycle)
                                    {
                                        continue;
                                    }
                                    // Only current cous are shown here; superseded levels stay
                                    // hidden in this view.
                                    if (cou.IsCurrent)
                                    {
                                        //添加UxChange的COU到Sections下
                                        TreeNode tn_tmp = TreeViewApi.AddCouNode(treeViewName, cou, viewFlag, dic_treeview);
                                        // AddCouNode can return null, in which case nothing is
                                        // registered.
                                        if (tn_tmp != null)
                                        {
                                            TreeViewApi.SetOneNodeToolTip(tn_tmp, treeViewName);
                                            AddGroupNodes(treeViewName, tn_tmp.Key, tn_tmp, cou.sequenceNumber);
                                        }
                                    }
                                }
                            }


                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "ShowContextGroupInfo error ", ex.ToString());
            }

        }

        public static bool IsCorrectGroupLifeCycle(string showKey, List<List<INFO_contextOfUse>> regulatory_list)
        {
            // True only when the cumulative chain for showKey exists, both chains have more than
            // one level, and each activity level starts with the same sequence number as the
            // cumulative level at that index. E.g. cumulative [0003,0002,0001] against activity
            // [0003,0002] matches; against [0003,0001] it does not.
            bool isCorrect = true;
            if (all_Lifecycle.ContainsKey(showKey))
            {
                List<List<INFO_contextOfUse>> list_lifecycle = all_Lifecycle[showKey];
                if (list_lifecycle != null && list_lifecycle.Count > 1 && regulatory_list.Count > 1)
                {
                    for (int i = 0; i < regulatory_list.Count; i++)
                    {
                        if (regulatory_list[i].FirstOrDefault().sequenceNumber != list_lifecycle[i].FirstOrDefault().sequenceNumber)
                        {
                            isCorrect = false;
                            break;
                        }
                    }
                }
                else
                {
                    isCorrect = false;
                }
            }
            else
            {
                isCorrect = false;
            }

            return isCorrect;
        }

        public static void AddGroupNodes(string treeViewName, string contextGroupKey, TreeNode tn_ContextGroup, string sequenceNumber)
        {
            try
            {
                // One registry per view kind; the first node registered for a key stays, and later
                // ones are ignored.
                if (TreeViewName.IsTocView(treeViewName))
                {
                    if (!contextGroupNodes_Toc.ContainsKey(contextGroupKey))
                    {
                        contextGroupNodes_Toc.Add(contextGroupKey, tn_ContextGroup);
                    }
                }
                else if (TreeViewName.IsOutLineView(treeViewName))
                {
                    if (!contextGroupNodes_Study.ContainsKey(contextGroupKey))
                    {
                        contextGroupNodes_Study.Add(contextGroupKey, tn_ContextGroup);
                    }
                }
                else if (TreeViewName.IsRegulatoryView(treeViewName))
                {
                    // Activity entries are keyed by the group key plus the regulatory key of the
                    // sequence, so one group can be registered once per activity; e.g. key K with
                    // a sequence mapped to R gives K-R.
                    string regulatoryKey = contextGroupKey + "-" + TreeViewApi.GetRegulatoryKeyBySequence(sequenceNumber);
                    if (!contextGroupNodes_Regulatory.ContainsKey(regulatoryKey))
                    {
                        contextGroupNodes_Regulatory.Add(regulatoryKey, tn_ContextGroup);
                    }
                }
            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "AddGroupNodes error", ex.ToString());
            }
        }

        /// <summary>
        /// tn_contextGroup处理+生命周期的每一个Cou----生命周期展示
        /// </summary>
        /// <param name="tn_contextGroup">cou node</param>
        /// <param name="groupList"></param>
        /// <param name="treeViewName"></param>
        public static void AddContextGroupLifeCycleNode(TreeNode tn_contextGroup, List<INFO_contextOfUse> groupList, string treeViewName)
        {
            try
            {
                INFO_NodeTag tag_grounp = new INFO_NodeTag();
                tag_grounp.nodeType = NodeType.ContextGroup;
                tag_grounp.hasProperties = true;
                tag_grounp.isShow = true;
                // Cous are inserted at positions 0 to n-1 in list order, ahead of any children the
                // node already had.
                for (int i = 0; i < groupList.Count; i++)
                {
                    TreeNode tn_cou = TreeViewApi.GetNewNode();
                    INFO_NodeTag tag_cou = new INFO_NodeTag();
                    tag_cou.nodeType = NodeType.Cou;
                    tag_cou.hasProperties = true;
                    tag_cou.contextOfUse = groupList[i];
                    tag_cou.isShow = true;

                    // Each cou node carries the cou, its document, code and code system in its
                    // tag, and takes the cou's key as its node key.
                    tag_cou.document = TreeViewApi.GetCouDocument(tag_cou.contextOfUse);

                    tag_grounp.contextOfUse = tag_cou.contextOfUse;
                    tag_cou.code = tag_cou.contextOfUse.code;
                    tag_cou.codeSystem = tag_cou.contextOfUse.codeSystem;
                    tn_cou.Key = tag_cou.contextOfUse.key;
                    tn_cou.Tag = tag_cou;
                    tn_cou.Content = TreeViewApi.GetCouNodeText(tag_cou, treeViewName);
                    TreeViewApi.SetOneNodeToolTip(tn_cou, treeViewName);
                    tn_contextGroup.Nodes.Insert(i, tn_cou);
                }
            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "AddContextGroupLifeCycleNode error ", ex.ToString());
            }

        }
        public static TreeNode GetContextGroupNode(string contextGroupKey, string showText, string treeViewName, INFO_contextOfUse cou)
        {
            // Builds an empty group node keyed ContextGroup# plus the given key, with the title as
            // text and the cou in its tag; callers fill and attach it.
            TreeNode tn_contextGroup = TreeViewApi.GetNewNode();
            INFO_NodeTag tag_grounp = new INFO_NodeTag();
            tag_grounp.nodeType = NodeType.ContextGroup;
            tag_grounp.hasProperties = true;
            tag_grounp.isShow = true;
            tag_grounp.contextOfUse = cou;
            tag_grounp.contextGroupTitle = showText;
            tn_contextGroup.Key = "ContextGroup#" + contextGroupKey;
            tn_contextGroup.Tag = tag_grounp;
            tn_contextGroup.Content = TreeViewApi.GetTextNode(showText, treeViewName);
            TreeViewApi.SetOneNodeToolTip(tn_contextGroup, treeViewName);
            return tn_contextGroup;
        }
        #endregion


        public static void AnalyzeCouLifeCycle_Regulatory(INFO_contextOfUse cou, string regulatoryKey)
        {
            // Same dispatch as AnalyzeCouLifeCycle but scoped to one regulatory key. It sets no
            // status, operation or modify id, so building the activity's chains later works on the
            // values the cumulative pass left on each cou.
            try
            {

                //针对当前所有Sequence， 收集record lifecycle信息
                if (StatusCodeType.IsActive(cou.statusCode))
                {
                    //当前Cou里： replace 收集信息

                    if (cou.relatedContextOfUse_s.Count > 0)
                    {
                        for (int i = 0; i < cou.relatedContextOfUse_s.Count; i++)
                        {
                            AddLifeCycle(cou.relatedContextOfUse_s[i], cou, LifecycleStatus.Replaced, regulatoryKey);
                        }
                    }
                }
                else if (StatusCodeType.IsSuspended(cou.statusCode))
                {
                    //当前Cou里： suspend 收集信息
                    AddLifeCycle(cou.id, cou, LifecycleStatus.Suspended, regulatoryKey);
                }
                else if (StatusCodeType.IsAppend(cou.statusCode))
                {
                    //当前Cou里： Append 收集信息
                    AddLifeCycle(cou.appendContextOfUse, cou, LifecycleStatus.Current, regulatoryKey);
                }
            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "AnalyzeCouLifeCycle_Regulatory error ", ex.ToString());
            }
        }

        public static void ShowContentGroup_Regulatory(string treeViewName, string regulatoryKey, Dictionary<string, TreeNode> dic_treeview)
        {
            try
            {
                // Draws group chains only for an activity that has any; the regulatory key doubles
                // as viewFlag, which switches on chain matching in ShowContextGroupInfo.
                if (contextGroupLifeCycle_Regulatory.ContainsKey(regulatoryKey))
                {
                    ShowContextGroupInfo(treeViewName, contextGroupLifeCycle_Regulatory[regulatoryKey], regulatoryKey, dic_treeview);
                }
            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "ShowContentGroup_Regulatory error ", ex.ToString());
            }

        }

        public static void AddNoLifecycleCouToRegulatory(INFO_contextOfUse cou, string regulatoryKey)
        {
            try
            {
                // The list is created on first use, and each key value is added once.
                if (!noLifeCycleCou_Regulatory.ContainsKey(regulatoryKey))
                {
                    List<INFO_contextOfUse> list_cou = new List<INFO_contextOfUse>();
                    noLifeCycleCou_Regulatory.Add(regulatoryKey, list_cou);
                }
                Console.WriteLine(cou.key);
                if (noLifeCycleCou_Regulatory[regulatoryKey].FindAll(item => item.key == cou.key).Count == 0)
                {
                    noLifeCycleCou_Regulatory[regulatoryKey].Add(cou);
                }

            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "AddNoLifecycleCouToRegulatory  error ", ex.ToString());
            }

        }
        public static void DelNoLifecycleCouForRegulatory(INFO_contextOfUse cou, string regulatoryKey)
        {
            try
            {
                if (noLifeCycleCou_Regulatory.ContainsKey(regulatoryKey))
                {

                    // Matches are copied out first, because removing from the list while
                    // enumerating it would throw.
                    List<INFO_contextOfUse> list_cou = noLifeCycleCou_Regulatory[regulatoryKey].Where(item => item.key == cou.key).ToList();
                    foreach (INFO_contextOfUse cou_one in list_cou)
                    {
                        noLifeCycleCou_Regulatory[regulatoryKey].Remove(cou_one);
                    }
                }
            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "DelNoLifecycleCouForRegulatory  error ", ex.ToString());
            }

        }

        public static void ClearContextGroupNode()
        {
            try
            {
                // Each registered node is detached from its tree before the registry is emptied,
                // which InitContextGroupNodes does not do.
                foreach (KeyValuePair<string, TreeNode> contextGroup in contextGroupNodes_Toc)
                {
                    contextGroup.Value.Remove();
                }
                contextGroupNodes_Toc.Clear();

                foreach (KeyValuePair<string, TreeNode> contextGroup in contextGroupNodes_Study)
                {
                    contextGroup.Value.Remove();

                }
                contextGroupNodes_Study.Clear();

                foreach (KeyValuePair<string, TreeNode> contextGroup in contextGroupNodes_Regulatory)
                {
                    contextGroup.Value.Remove();

                }
                contextGroupNodes_Regulatory.Clear();

            }
            catch (Exception ex)
            {
                DBCommon.DBLog.WriteLog(DBCommon.DBLog.LogLevel.ERROR, "ClearContextGroupNode error ", ex.ToString());
            }
        }
    }
}
