// Stand-in for the analytics attribute PreEmptive.Attributes.FeatureAttribute, which no registry
// serves: it only marks a method with a feature name and does nothing.
using System;

namespace PreEmptive.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class FeatureAttribute : Attribute
    {
        public FeatureAttribute(string name)
        {
            this.name = name;
        }

        public string name { get; private set; }
    }
}
