/*
 * Static values shared across scenes; MaxHealth is the divisor other scripts use to turn health
 * into bar fractions.
 */
using UnityEngine;

public class DeathCount
{
    public static int deaths = 0;
    public static float MaxHealth = 100;
    public static float PlayerLastLevelHealth = 100;
}
