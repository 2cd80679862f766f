using UnityEngine;

namespace Tiled2Unity
{
    /// <summary>
    /// Component helpers used while importing tile maps.
    /// </summary>
    public static class GameObjectExtensions
    {
        /// <summary>
        /// Helper function to return a component. If component is missing, add new one.
        /// </summary>
        public static T GetOrAddComponent<T>(this GameObject gameObject)
            where T : Component
        {
            var component = gameObject.GetComponent<T>();
            // This uses Unity's overloaded null check, so a destroyed component counts as missing
            // and gets replaced.
            if (component != null)
                return component;

            return gameObject.AddComponent<T>();
        }
    }
}
