using UnityEngine;

/// <summary>
/// Each member parallels one in IHunger under a distinct name, so one class can implement both
/// without name clashes.
/// </summary>
public interface IThirst
{
    float CurrentThirst { get; set; }         // the amount of current water the player has
    float MaxThirst { get; set; }       // the max amount of water the player can have
    float DehydrationRate { get; set; }       // the ammount in which water will go down
    float HealthDropRateThirst { get; set; }       // the ammount Hp will drop if a critical condition arises
    bool CriticalConditionThirst { get; set; }  // lets us know if the player is in a state where they have no water left

    bool UseThirst { get; set; }

    void Dehydrate();   // empties the water bar based off a players hydration rate
    void DepleteHealthThirst();     // substracts your Hp based off the HealthDropRateThirst, the amount Hp your character will lose if they do not have water
}
