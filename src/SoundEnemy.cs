/*
 * Sound identifiers numbered from 0 in declared order, so Awsome is 8.
 */
using UnityEngine;

public enum SoundEnemy
{
	Die,
	Die3,
	Boom,
	Fire,
	Rocket,
	TankNo,
	Die1,
	Die2,

	Awsome
}
