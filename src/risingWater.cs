using UnityEngine;

//Script for the rising zones: fallingWater already holds the whole rise and fall
public class risingWater : fallingWater {
}
