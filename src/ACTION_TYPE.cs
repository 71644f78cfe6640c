/*
 * Lists two action kinds: an animation sequence or a break.
 */
using UnityEngine;


public enum ACTION_TYPE { ANIM_SEQUENCE, BREAK }
