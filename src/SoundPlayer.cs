/*
 * Five sound identifiers numbered from 0 in order, so DapChao is 4.
 */
using UnityEngine;

public enum SoundPlayer
{
	Fire,
	Jumpt,
	Die,
	NemBom,
	DapChao
}
