/*
 * Declares marker attributes in one hierarchy rooted at EZAttribute; only the filter, component
 * and default-value attributes hold values. EZSerialize is the base of EZData, EZServiceData,
 * EZComponent and DefaultValue, so a check for EZSerialize matches all of them.
 */
using System;

namespace Generator
{
    public class EZAttribute : Attribute
    {
        public EZAttribute()
        {
        }
    }

    public class EZSerialize : EZAttribute
    {
        public EZSerialize()
        {
        }
    }

    /// <summary>
    /// EZService may only be placed on interfaces.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class EZService : EZAttribute
    {
        public EZService()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class)]
    public class EZData : EZSerialize
    {
        public EZData()
        {
        }
    }

    /// <summary>
    /// EZServiceData inherits EZData's struct-or-class usage, because AttributeUsage is itself
    /// inherited.
    /// </summary>
    public class EZServiceData : EZData
    {
        public EZServiceData()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Struct)]
    public class EZFilterData : EZAttribute
    {
        public string WorldId { get; private set; }

        public EZFilterData(string worldId)
        {
            WorldId = worldId;
        }
    }
    /// <summary>
    /// AllowMultiple lets one struct carry several EZComponent attributes, such as one per world
    /// id.
    /// </summary>
    [AttributeUsage(AttributeTargets.Struct, AllowMultiple = true)]
    public class EZComponent : EZSerialize
    {
        public string WorldId { get; private set; }
        public int Id { get; private set; }
        /// <summary>
        /// These keep -1 and true unless set as named arguments where the attribute is applied.
        /// </summary>
        public int InitialPoolSize { get; set; } = -1;
        public bool Serialize { get; set; } = true;

        public EZComponent(string worldId, int Id)
        {
            WorldId = worldId;
            this.Id = Id;
        }
        public bool DontExposeToUnity { get; set; }
        public string OverrideName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class DefaultValue : EZSerialize
    {
        /// <summary>
        /// Fields left unset keep their type defaults: 0, null or false.
        /// </summary>
        public float floatValue;
        public string stringValue;
        public int intValue;
        public bool boolValue;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class NewInstance : EZAttribute
    {
        public NewInstance()
        {
        }
    }
}
