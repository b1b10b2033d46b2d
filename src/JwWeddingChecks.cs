/*
 * Eleven public bool flags with an empty constructor. [System.Serializable] lets Unity store them
 * inside other serialized objects.
 */
using UnityEngine;

[System.Serializable]
public class JwWeddingChecks {

	public bool sun;
	public bool water;
	public bool plants;
	public bool roof;
	public bool brideCutALine;
	public bool brideCutPrincess;
	public bool brideCutEmpire;
	public bool brideCutFishtail;
	public bool foodMeat;
	public bool foodCake;
	public bool foodVegetables;

	public JwWeddingChecks () {
	
	}
}
