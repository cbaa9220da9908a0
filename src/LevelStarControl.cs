/*
 * Shows a level's saved star count on its button. It reads the level id from the
 * LevelButtonControl on the same object and looks up stars under "Level_<id>". It then spawns
 * starObject copies at the child points _StarPoint_1 to _StarPoint_3 and adds them to the parent
 * UIPanel.
 */
using UnityEngine;

public class LevelStarControl : MonoBehaviour {

    public GameObject starObject;

    private Transform _star_1_Point;
    private Transform _star_2_Point;
    private Transform _star_3_Point;

	void Start () {
        LevelButtonControl levelController = GetComponent<LevelButtonControl>();
        string lvlString = "Level_" + levelController.levelId.ToString();
        int starCount = GetSaveData.LevelStar(lvlString);
        InstantiateStar(starCount);
	}
    void InstantiateStar(int count)
    {
        _star_1_Point = transform.FindChild("_StarPoint_1");
        _star_2_Point = transform.FindChild("_StarPoint_2");
        _star_3_Point = transform.FindChild("_StarPoint_3");

        UIPanel _button_panel = transform.parent.GetComponent<UIPanel>();

        Transform[] getPoints = new Transform[3];
        getPoints[0] = _star_1_Point;
        getPoints[1] = _star_2_Point;
        getPoints[2] = _star_3_Point;

        // The count must be 0 to 3, giving one star per point in order; 0 adds nothing.
        for (int i = 0; i < count; i++) 
		{
            GameObject go = Instantiate(starObject, getPoints[i].position, Quaternion.identity) as GameObject;
			go.transform.parent = transform;
            // Adding each star to the panel lets it follow the panel's transitions.
            _button_panel.AddChild(go);
		}		 		
    }
}
