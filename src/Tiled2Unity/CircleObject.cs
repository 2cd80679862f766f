using UnityEngine;

namespace Tiled2Unity
{
    /// <summary>
    /// A Tiled circle object. Beyond TmxObject it adds nothing.
    /// </summary>
    public class CircleObject : TmxObject
    {

    } // class CircleObject
} // namespace Tiled2Unity
