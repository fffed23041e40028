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
        Ignore,
        Inclusive,
        Exclusive
    }

    /// <summary>Value lies between lower and upper.</summary>
    public class RangeValidatorAttribute : ValidatorAttribute
    {
        public RangeValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
            LowerBound = lowerBound;
            LowerBoundType = lowerBoundType;
            UpperBound = upperBound;
            UpperBoundType = upperBoundType;
        }

        public int LowerBound { get; }
        public RangeBoundaryType LowerBoundType { get; }
        public int UpperBound { get; }
        public RangeBoundaryType UpperBoundType { get; }
    }

    /// <summary>String length lies between lower and upper, both inclusive.</summary>
    public class StringLengthValidatorAttribute : ValidatorAttribute
    {
        public StringLengthValidatorAttribute(int lowerBound, int upperBound)
        {
            LowerBound = lowerBound;
            UpperBound = upperBound;
        }

        public int LowerBound { get; }
        public int UpperBound { get; }
    }
}
