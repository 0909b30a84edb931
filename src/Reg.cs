/*
 * Static state shared across scenes: progress flags, five dress-up equipment flags, and seven item
 * ids that Models reads and writes by fixed index.
 */
using UnityEngine;

public static class Reg
{
    public static int counterItemPrefabs;
    public static bool HasPickDress;
    public static int valueBuble;
    public static bool sceneDressUp, hasEating, hasDrink,nowLoading;
    public static bool lipatSelimut, shower, soap, shampoo, sikat;
    public static bool[] SceneDressEquidment = new bool[5];


    public static string[] idStuff = new string[] {"SoftLens/Red_1", "blush/blush_1", "Dress/Botton_0", "Headacc/", "bag/", "Handacc/", "Neckacc/" };
}
