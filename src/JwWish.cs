/*
 * Scores one guest wish against the current wedding. calculateHearts calls eleven check helpers.
 * Each helper whose flag in neccessaryChecks is set counts itself in numberOfThingsChecked and
 * returns the relevant enum rating of the location, bride dress or cook divided by three. The sum
 * is then averaged over the checks that ran. The result is 0 when no location is chosen or no
 * check is enabled.
 */
using System;
using UnityEngine;
[Serializable]
public class JwWish
{
    public string name;
    public JwWeddingChecks neccessaryChecks;
    public Texture symbol;

    /// <summary>
    /// The helpers increment this as a side effect, so it only has meaning during a calculateHearts
    /// call.
    /// </summary>
    private float numberOfThingsChecked;


    public float calculateHearts()
    {
        // This is a reference comparison with the shared null location; in that case nothing is
        // scored and no check is counted.
        if (JwWedding.currentWedding.location == JwLocation.none)
        {
            Debug.LogWarning("There was no location. I could not calculate the hearts.");
            return 0;
        }

        // The counter must be reset before the helpers run, or counts from earlier calls would
        // shrink the average.
        numberOfThingsChecked = 0;
        // Worked example: with only sun and water enabled, a sun rating with underlying value 3
        // gives 1 and a water value of 1 gives about 0.333, so hearts is 1.333 and the counter is
        // 2.
        float hearts = howMuchSun() + howMuchPlants() + howMuchWater() + howMuchRoof() + brideDressCutIsFishtail() + brideDressCutIsALine() + brideDressCutIsEmpire() + brideDressCutIsPrincess()
            + howMuchMeat() + howMuchCake() + howMuchVegetables();

        // This guards the division below, since with every flag off 0 / 0 in float would yield
        // NaN.
        if (numberOfThingsChecked == 0)
        {
            Debug.LogError(name + ".calculateHearts(): This wish had no conditions!");
            return 0;
        }

        Debug.Log(name + ".calculateHearts() was called. Will return " + hearts / numberOfThingsChecked);
        // Continuing the example, 1.333 / 2 returns about 0.667.
        return (hearts / numberOfThingsChecked);
    }

    /// <summary>
    /// The enum is cast to its underlying int, and dividing by 3f forces float division, so a value
    /// of 1 gives 0.333 rather than 0.
    /// </summary>
    private float howMuchSun()
    {
        if (neccessaryChecks.sun)
        {
            numberOfThingsChecked += 1;
            Debug.Log("howMuchSun() was called. Will return " + (int)JwWedding.currentWedding.location.amountsOfSun / 3f);
            return ((int)JwWedding.currentWedding.location.amountsOfSun / 3f);

        }
        else
        {
            return 0;
        }
    }

    private float howMuchPlants()
    {
        if (neccessaryChecks.plants)
        {
            numberOfThingsChecked += 1;
            Debug.Log("howMuchPlants() was called. Will return " + (int)JwWedding.currentWedding.location.amountsOfPlants / 3f);
            return ((int)JwWedding.currentWedding.location.amountsOfPlants / 3f);
        }
        else
        {
            return 0;
        }
    }

    private float howMuchWater()
    {
        if (neccessaryChecks.water)
        {
            numberOfThingsChecked += 1;
            Debug.Log("howMuchWater() was called. Will return " + (int)JwWedding.currentWedding.location.amountsOfWater / 3f);
            return ((int)JwWedding.currentWedding.location.amountsOfWater / 3f);
        }
        else
        {
            return 0;
        }
    }

    private float howMuchRoof()
    {
        if (neccessaryChecks.roof)
        {
            numberOfThingsChecked += 1;
            Debug.Log("howMuchRoof() was called. Will return " + (int)JwWedding.currentWedding.location.amountsOfRoof / 3f);
            return ((int)JwWedding.currentWedding.location.amountsOfRoof / 3f);
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// The four dress-cut helpers follow the same pattern, but they read the bride's dress and
    /// write no log line.
    /// </summary>
    private float brideDressCutIsALine()
    {
        if (neccessaryChecks.brideCutALine)
        {
            numberOfThingsChecked += 1;
            return ((int)JwWedding.currentWedding.brideData.dress.cutTypeALine / 3f);
        }
        else
        {
            return 0;
        }
    }

    private float brideDressCutIsEmpire()
    {
        if (neccessaryChecks.brideCutEmpire)
        {
            numberOfThingsChecked += 1;
            return ((int)JwWedding.currentWedding.brideData.dress.cutTypeEmpire / 3f);
        }
        else
        {
            return 0;
        }
    }

    private float brideDressCutIsFishtail()
    {
        if (neccessaryChecks.brideCutFishtail)
        {
            numberOfThingsChecked += 1;
            return ((int)JwWedding.currentWedding.brideData.dress.cutTypeFishtail / 3f);
        }
        else
        {
            return 0;
        }
    }

    private float brideDressCutIsPrincess()
    {
        if (neccessaryChecks.brideCutPrincess)
        {
            numberOfThingsChecked += 1;
            return ((int)JwWedding.currentWedding.brideData.dress.cutTypePrincess / 3f);
        }
        else
        {
            return 0;
        }
    }

    private float howMuchMeat()
    {
        if (neccessaryChecks.foodMeat)
        {
            numberOfThingsChecked += 1;
            Debug.Log("howMuchMeat() was called. Will return " + (int)JwWedding.currentWedding.cook.meat / 3f);
            return ((int)JwWedding.currentWedding.cook.meat / 3f);
        }
        else
        {
            return 0;
        }
    }


    private float howMuchCake()
    {
        if (neccessaryChecks.foodCake)
        {
            numberOfThingsChecked += 1;
            Debug.Log("howMuchCake() was called. Will return " + (int)JwWedding.currentWedding.cook.cake / 3f);
            return ((int)JwWedding.currentWedding.cook.cake / 3f);
        }
        else
        {
            return 0;
        }
    }

    private float howMuchVegetables()
    {
        if (neccessaryChecks.foodVegetables)
        {
            numberOfThingsChecked += 1;
            Debug.Log("howMuchVegetables() was called. Will return " + (int)JwWedding.currentWedding.cook.vegetables / 3f);
            return ((int)JwWedding.currentWedding.cook.vegetables / 3f);
        }
        else
        {
            return 0;
        }
    }
}
