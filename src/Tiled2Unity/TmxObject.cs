using UnityEngine;

namespace Tiled2Unity
{
    /// <summary>
    /// A Tiled object of the imported map, the base of the object kinds such as CircleObject.
    /// </summary>
    public class TmxObject : MonoBehaviour
    {

    } // class TmxObject
} // namespace Tiled2Unity
