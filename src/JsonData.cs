/*
 * Serializable root; the stage field name must match the serialized key.
 */
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class JsonData
{
    [SerializeField] public List<StageData> stage;
}
