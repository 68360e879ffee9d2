/*
 * Declares two sound identifiers: BomRoi has underlying value 0, Coli 1.
 */
using UnityEngine;

public enum OtherSound
{
	BomRoi,
	Coli
}
