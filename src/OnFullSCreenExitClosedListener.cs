/*
 * Declares two callback types: one without parameters, one taking a string SKU id.
 */
using UnityEngine;


public delegate void OnFullSCreenExitClosedListener();

public delegate void OnPurcasePackageSuccess(string skuId);
