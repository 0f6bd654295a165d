using UnityEngine;

public interface IHunger
{
    float CurrentHunger { get; set; }         // the amount of current Hunger the player has
    float MaxHunger { get; set; }       // the max amount of Hunger the player can have
    float StarveRate { get; set; }       // the ammount in which Hunger will go down
    float HealthDropRateHunger { get; set; }       // the ammount Hp will drop if a critical condition arises
    bool UseHunger { get; set; }

    /// <summary>
    /// This flag has a setter, so callers can write it as well as read it, separately from
    /// CurrentHunger.
    /// </summary>
    bool CriticalConditionHunger { get; set; }  // lets us know if the player is in a state where they have run out of Hunger
    void Starve();  // empties the Hunger bar based off a players Hunger rate
    void DepleteHealthHunger();     // substracts your Hp based off the HealthDropRateHunger, the amount Hp your character will lose if they do not have Hunger
}
