using UnityEngine;

namespace Survival.Player {
    public class PlayerConfiguration : MonoBehaviour {

        [System.Serializable]
        public class Setting {
            /// <summary>
            /// Kept as text; FPSDisplay prints index 2 as is, so entry order matters.
            /// </summary>
            public string value;
        }

        //The player's settings, with their defaults: 0 mouse sensitivity, 1 field of view, 2 frame-rate lock
        public Setting[] Configuration = {
            new Setting { value = "1" },
            new Setting { value = "60" },
            new Setting { value = "60" }
        };
    }
}
