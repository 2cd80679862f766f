// Stand-in of the ProCamera2D plug-in's camera shake. No camera motion: it keeps the preset that
// it was asked to play, so a run can see it.
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class ProCamera2DShake : MonoBehaviour
    {
        static ProCamera2DShake instance;

        public static ProCamera2DShake Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GameObject("ProCamera2DShake").AddComponent<ProCamera2DShake>();
                }
                return instance;
            }
        }

        public string lastPreset;

        public void Shake(string presetName)
        {
            lastPreset = presetName;
        }
    }
}
