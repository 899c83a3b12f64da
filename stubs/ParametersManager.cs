// Stand-in for the host framework's parameter model: bricks, element paths and attributes.
// The real host program is another company's and is not part of this project.
using ArchitectureLayer.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Collections.Generic;

namespace ParametersManager.Architecture
{
    /// <summary>
    /// Stand-in for a parameter model brick: its attributes by element path.
    /// </summary>
    public class ParametersManagerBrick : Dictionary<string, IAttribute>
    {
        /// <summary>
        /// Returns the attribute at elementPath, or null.
        /// </summary>
        public object GetElement(string elementPath)
        {
            IAttribute attribute;
            this.TryGetValue(elementPath, out attribute);
            return attribute;
        }
    }
}

namespace ParametersManager.Valorizations
{
    /// <summary>
    /// Resolves "brick path|element path" paths to attributes.
    /// </summary>
    public static class ElementPath
    {
        /// <summary>
        /// Returns the attribute at path, or null when the brick or the element is missing.
        /// </summary>
        public static IAttribute GetAttribute(string path, Kernel kernel)
        {
            int separator = path.IndexOf('|');
            if (separator < 0)
            {
                return null;
            }

            ParametersManagerBrick brick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(path.Substring(0, separator));
            return brick == null ? null : (IAttribute)brick.GetElement(path.Substring(separator + 1));
        }

        /// <summary>
        /// Returns the attribute at path, or null.
        /// </summary>
        public static IAttribute GetExistingAttribute(string path, Kernel kernel)
        {
            return GetAttribute(path, kernel);
        }
    }
}

namespace ParametersManager.Valorizations.Attributes
{
    /// <summary>
    /// A value of the parameter model.
    /// </summary>
    public interface IAttribute
    {
        /// <summary>
        /// Raised with the attribute and the object that changed it.
        /// </summary>
        event Action<IAttribute, object> Changed;

        string AsString();

        object AsObject();

        void ChangeFrom(object sender, object value);

        void ChangeFromString(object sender, string text);
    }

    /// <summary>
    /// An attribute holding one value, a list of supported values being a value like any other.
    /// </summary>
    public class ModelAttribute : IAttribute
    {
        private object value;

        /// <summary>
        /// Creates the attribute with its first value.
        /// </summary>
        public ModelAttribute(object value)
        {
            this.value = value;
        }

        public event Action<IAttribute, object> Changed;

        /// <summary>
        /// Returns the value as text, empty for none.
        /// </summary>
        public string AsString()
        {
            return Convert.ToString(this.value);
        }

        /// <summary>
        /// Returns the stored value itself.
        /// </summary>
        public object AsObject()
        {
            return this.value;
        }

        /// <summary>
        /// Stores a value and tells the listeners who changed it.
        /// </summary>
        public void ChangeFrom(object sender, object value)
        {
            this.value = value;
            if (this.Changed != null)
            {
                this.Changed(this, sender);
            }
        }

        /// <summary>
        /// Stores a text value.
        /// </summary>
        public void ChangeFromString(object sender, string text)
        {
            this.ChangeFrom(sender, text);
        }
    }
}
