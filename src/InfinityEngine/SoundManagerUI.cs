/*
 * Loads SoundManager's music and effect volumes into two sliders, then writes each later slider
 * change back to SoundManager.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Events;

namespace InfinityEngine {
    public class SoundManagerUI : MonoBehaviour {
        public Slider musicSlider;
        public Slider effectSlider;

        // Use this for initialization
        void Start() {
            musicSlider.value = SoundManager.MusicVolume;
            effectSlider.value = SoundManager.EffectVolume;

            // Listeners are added after the initial values are set, so that setup does not write
            // back.
            musicSlider.onValueChanged.AddListener(value => { SoundManager.MusicVolume = value; });
            effectSlider.onValueChanged.AddListener(value => { SoundManager.EffectVolume = value; });
        }
    }
}
