using UnityEngine;

/// <summary>
/// The state that outlives the scenes: the garment and design chosen, and the step counters that
/// the cutting, pressing and dress-up scenes reset and raise. One instance for the whole run.
/// </summary>
public class GameManager
{
    static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    public int selection;
    public int shirtselection;
    public int coatselection;
    public int pentselection;
    public int dressup_counter;
    public int shirt_cutter_counter;
    public int machine_animation_counter;
    public int coat_cutter_counter;
    public int coat_machine_animation_counter;
    public int coat_sessior_counter;
    public int pent_machine_animation_counter;
    // Where the dragged tool was picked up, so that Drag can put it back on release.
    public Vector3 is_old_position;
}
