/*
 * Movement kinds for a target: static, moving or flying.
 */
using UnityEngine;

public enum TargetBehavior
{
	Static,
	Moving,
	Flying,
};
