/*
 * Kinds of JSON value, matching the six value types the JSON standard defines.
 */
using UnityEngine;
using System;


namespace WmCyronexSDK.JSON
{
    #region enum JSONValueType
    public enum JSONValueType
    {
        String,
        Number,
        Object,
        Array,
        Boolean,
        Null
    }
    #endregion
}
