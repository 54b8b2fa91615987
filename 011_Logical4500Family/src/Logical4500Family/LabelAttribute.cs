using System;

namespace Logical4500Family
{
    /// <summary>
    /// Label (and optional description) shown for an alarm or event key; applyStyleAttribute
    /// marks an entry drawn in the "unused" style.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LabelAttribute : Attribute
    {
        public LabelAttribute(string label, string description = null, bool applyStyleAttribute = false)
        {
            Label = label;
            Description = description;
            ApplyStyleAttribute = applyStyleAttribute;
        }

        public string Label { get; private set; }

        public string Description { get; private set; }

        public bool ApplyStyleAttribute { get; private set; }
    }
}
