/*
 * reset clears the Reg progress flags, the counters and all equipment flags for a new run;
 * Reg.idStuff and Reg.nowLoading keep their values.
 */
using UnityEngine;

public class Savegam : MonoBehaviour
{
    public static void reset(){
        Reg.counterItemPrefabs=0;
        Reg.HasPickDress=false;
        Reg.valueBuble=0;
        Reg.sceneDressUp=false;
        Reg.lipatSelimut=false;
        Reg.shower=false;
        Reg.soap=false;
        Reg.shampoo=false;
        Reg.sikat=false;
        Reg.hasEating=false;
        Reg.hasDrink=false;
        for(int i=0; i < Reg.SceneDressEquidment.Length; i++){
            Reg.SceneDressEquidment[i]=false;
        }
    } 
}
