/*
 * StageData is a serializable record for one stage: its id, name, illust string, its SectionData
 * list and whether it is open. PersonData only groups string constants. Most of them share one
 * prefix and name a current, maximum or last-maximum json, stage or section id, or a buy or show
 * flag.
 */
using System.Collections.Generic;
using UnityEngine;

// 關卡數據 -此為class 執行時class會生成為關卡數據
[System.Serializable]
public class StageData
{
    public int stageId;
    public string stageName;
    public string illust;

    [SerializeField]
    public List<SectionData> section;

    // 關卡是否開始
    public bool isStageOpen;
}

// 紀錄用戶的狀態(目前的關卡與章節)
public class PersonData
{
    public const string maxJsonId = "ZTSSXS10maxJsonId";
    public const string maxStageId = "ZTSSXS10maxStageId";
    public const string maxSectionId = "ZTSSXS10maxSectionId";
    public const string CurrentJsonId = "ZTSSXS10JsonId";
    public const string CurrentStageId = "ZTSSXS10StageId";
    public const string CurrentSectionId = "ZTSSXS10SectionId";
    public const string isBuy = "ZTSSXS10isBuy";
    public const string isShow = "ZTSSXS10isShow";
    public const string lastMaxStageId = "ZTSSXS10astMaxStageId";
    public const string lastMaxSectionId = "ZTSSXS10lastMaxSectionId";

    /// <summary>
    /// Unlike the keys above, these two carry no prefix.
    /// </summary>
    public const string Over = "Over";
    public const string First = "First";
}
