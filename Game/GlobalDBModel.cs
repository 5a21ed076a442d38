/*
 * Declares serializable enums for fade direction, tutorial level modes, item kinds and weapon
 * kinds.
 */
using System;
using UnityEngine;

[Serializable]
public enum Fade {In = 0, Out = 1}

[Serializable]
public enum LevelMode {tutorials_01, tutorials_02, tutorials_03}

[Serializable]
public enum ItemType {Landmine, Banner, Gun}

[Serializable]
public enum WeaponType {Rock, Landmine, Banner, Gun, Gum, Rock_throw}
