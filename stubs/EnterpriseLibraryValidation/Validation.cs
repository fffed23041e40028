// Stand-in for the Enterprise Library Validation Application Block, which NuGet does not serve.
// It holds only the members that the object model uses: the two validator attributes, their
// boundary type and their named arguments. It validates nothing by itself.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>Named arguments shared by every validator attribute.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public abstract class ValidatorAttribute : Attribute
    {
        public Type MessageTemplateResourceType { get; set; }
        public string MessageTemplateResourceName { get; set; }
        public string Tag { get; set; }
        public string Ruleset { get; set; }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public enum RangeBoundaryType
    {
        Inclusive
    }

    /// <summary>Marks a value that must lie between lower and upper.</summary>
    public class RangeValidatorAttribute : ValidatorAttribute
    {
        public RangeValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
        }
    }

    /// <summary>Marks a string whose length must lie between lower and upper.</summary>
    public class StringLengthValidatorAttribute : ValidatorAttribute
    {
        public StringLengthValidatorAttribute(int lowerBound, int upperBound)
        {
        }
    }
}
