// Stand-in for the host framework's ParametersManager library: only what the plug-in calls.
using System;
using System.Collections.Generic;

namespace ParametersManager.Architecture
{
    /// <summary>
    /// Holds the device's parameter elements, each at its full path.
    /// </summary>
    public class ParametersManagerBrick
    {
        private readonly Dictionary<String, Object> elements = new Dictionary<String, Object>();

        public void SetElement(String fullPath, Object element)
        {
            elements[fullPath] = element;
        }

        /// <summary>
        /// The element held at this path, or null when there is none.
        /// </summary>
        public Object GetElement(String fullPath)
        {
            Object element;
            elements.TryGetValue(fullPath, out element);
            return element;
        }
    }
}

namespace ParametersManager.Valorizations.Attributes
{
    /// <summary>
    /// An attribute of a parameter, such as a command state.
    /// </summary>
    public interface IAttribute
    {
    }

    /// <summary>
    /// The plain attribute that a host puts at a path.
    /// </summary>
    public class ParameterAttribute : IAttribute
    {
    }
}
