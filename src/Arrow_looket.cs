/*
 * Every frame, reads the saved level number and turns this object to face that level's target,
 * found by tag or by name. Levels with no branch leave its rotation as it was. For a listed level,
 * the target must exist in the scene, because the code goes straight to its transform.
 */
using UnityEngine;

public class Arrow_looket : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        // This is read from PlayerPrefs every frame, so a value saved elsewhere takes effect on
        // the next frame. A missing key gives 0, which matches no branch.
        int grandlevel = PlayerPrefs.GetInt("GRAND_LEVEL");
        if (grandlevel == 2)
        {
            // Levels 2 and 20 both aim at whichever single object FindWithTag returns for the
            // "diamond" tag.
            GameObject diamond = GameObject.FindWithTag("diamond");
            base.transform.LookAt(diamond.transform);
        }

        if (grandlevel == 4)
        {
            GameObject level4finish = GameObject.Find("Level4_finsh");
            base.transform.LookAt(level4finish.transform);
        }

        if (grandlevel == 5)
        {
            GameObject level5finish = GameObject.Find("Level5_finsh");
            base.transform.LookAt(level5finish.transform);
        }

        if (grandlevel == 6)
        {
            GameObject level6finish = GameObject.Find("Level6_finsh");
            base.transform.LookAt(level6finish.transform);
        }

        if (grandlevel == 8)
        {
            // The slash makes Find follow a hierarchy path, so this returns the child "AI_Car_312
            // (1)" under "PoliceCar_lvl8".
            GameObject level8finish = GameObject.Find("PoliceCar_lvl8/AI_Car_312 (1)");
            base.transform.LookAt(level8finish.transform);
        }

        if (grandlevel == 9)
        {
            GameObject level9finish = GameObject.Find("Level9_finsh");
            base.transform.LookAt(level9finish.transform);
        }

        if (grandlevel == 11)
        {
            GameObject level11finish = GameObject.Find("Level11_finsh");
            base.transform.LookAt(level11finish.transform);
        }

        if (grandlevel == 17)
        {
            GameObject level17finish = GameObject.Find("lvl17_citizen");
            base.transform.LookAt(level17finish.transform);
        }

        if (grandlevel == 18)
        {
            GameObject level18finish = GameObject.Find("Tank");
            base.transform.LookAt(level18finish.transform);
        }

        if (grandlevel == 20)
        {
            GameObject level20finish = GameObject.FindWithTag("diamond");
            base.transform.LookAt(level20finish.transform);
        }

        if (grandlevel == 22)
        {
            GameObject level22finish = GameObject.Find("Level22_finsh");
            base.transform.LookAt(level22finish.transform);
        }
    }
}
