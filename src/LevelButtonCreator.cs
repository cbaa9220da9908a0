/*
 * Builds forty level buttons in Awake and parents each one to its world's panel. Ids 1–9, 11–19,
 * 21–29 and 31–39 use their world's prefab; ids 10, 20, 30 and 40 use the shared boss prefab. Each
 * prefab comes in a locked or unlocked version. A shared row, column and order cursor lays the
 * buttons out in a five-by-two grid per world and sets compass neighbours for controller
 * navigation. Each button gets a LevelButtonControl with its id and unlock flag, and the first
 * level of each world gets a focus component.
 */
using UnityEngine;

public class LevelButtonCreator : MonoBehaviour 
{
    //world levels to be drawn
    public GameObject world_1_LevelObject;
    public GameObject world_2_LevelObject;
    public GameObject world_3_LevelObject;
    public GameObject world_4_LevelObject;

    //world levels lock to e drawn
    public GameObject world_1_LevelUnlockObject;
    public GameObject world_2_LevelUnlockObject;
    public GameObject world_3_LevelUnlockObject;
    public GameObject world_4_LevelUnlockObject;

    //boss levels to be drawn and lock
    public GameObject boss_levelObject;
    public GameObject boss_levelUnlockObject;

    private bool _developmentBuild;

    /// <summary>
    /// Horizontal and vertical spacing between grid cells, in local units.
    /// </summary>
    private float _xOffset = 5.20f;
    private float _yOffset = 2.8f;

    /// <summary>
    /// Cursor state: _row runs from -2 to 2, _column is 1 for the top row and -1 for the bottom
    /// row, and _orderId counts from 1 to 10 within a world.
    /// </summary>
    private int _row = -2;
    private int _column = 1;
    private int _orderId = 1;

    private Transform _world_1_LevelPanel;
    private Transform _world_2_LevelPanel;
    private Transform _world_3_LevelPanel;
    private Transform _world_4_LevelPanel;

    void Awake()
    {
        FindPanels();

        // Ids must be created in ascending order, because each call advances the shared cursor.
        for (int i = 1; i < 41; i++)
        {
            InstantiateLevelButtons(i);
        }
    }

    void FindPanels()
    {
        // Each panel must exist and be active, since GameObject.Find skips inactive objects and a
        // null result throws here.
        _world_1_LevelPanel = GameObject.Find("World_1_LevelPanel").transform;
        _world_2_LevelPanel = GameObject.Find("World_2_LevelPanel").transform;
        _world_3_LevelPanel = GameObject.Find("World_3_LevelPanel").transform;
        _world_4_LevelPanel = GameObject.Find("World_4_LevelPanel").transform;
    }

    void InstantiateLevelButtons(int id)
    {
        GameObject levelButtonGO = null;
        Vector3 tempVector = Vector3.zero;
        string goName = "LevelButton_" + id.ToString();
        GameObject levelObject;
       
        if (id < 10)//first - ninth levels;
        {
            // The unlocked prefab is chosen when IsUnlock is true; otherwise the locked one.
            levelObject = IsUnlock(id) ? world_1_LevelObject : world_1_LevelUnlockObject;
            levelButtonGO = Instantiate(levelObject) as GameObject;
            levelButtonGO.transform.parent = _world_1_LevelPanel;
        }
        else if (id == 10)
        {
            levelObject = IsUnlock(id) ? boss_levelObject : boss_levelUnlockObject;
            levelButtonGO = Instantiate(levelObject) as GameObject;
            levelButtonGO.transform.parent = _world_1_LevelPanel;
        }
        else if (id > 10 && id < 20)//eleventh - nineteenth levels;
        {
            levelObject = IsUnlock(id) ? world_2_LevelObject : world_2_LevelUnlockObject;
            levelButtonGO = Instantiate(levelObject) as GameObject;
            levelButtonGO.transform.parent = _world_2_LevelPanel;
        }
        else if (id == 20)
        {
            levelObject = IsUnlock(id) ? boss_levelObject : boss_levelUnlockObject;
            levelButtonGO = Instantiate(levelObject) as GameObject;
            levelButtonGO.transform.parent = _world_2_LevelPanel;
        }
        else if (id > 20 && id < 30)//twentyfirst - twentyninth levels;
        {
            levelObject = IsUnlock(id) ? world_3_LevelObject : world_3_LevelUnlockObject;
            levelButtonGO = Instantiate(levelObject) as GameObject;
            levelButtonGO.transform.parent = _world_3_LevelPanel;
        }
        else if (id == 30)
        {
            levelObject = IsUnlock(id) ? boss_levelObject : boss_levelUnlockObject;
            levelButtonGO = Instantiate(levelObject) as GameObject;
            levelButtonGO.transform.parent = _world_3_LevelPanel;
        }
        else if (id > 30 && id < 40)//thirtyfirst - thirtyninth levels;
        {
            levelObject = IsUnlock(id) ? world_4_LevelObject : world_4_LevelUnlockObject;
            levelButtonGO = Instantiate(levelObject) as GameObject;
            levelButtonGO.transform.parent = _world_4_LevelPanel;
        }
        else if (id == 40)
        {
            levelObject = IsUnlock(id) ? boss_levelObject : boss_levelUnlockObject;
            levelButtonGO = Instantiate(levelObject) as GameObject;
            levelButtonGO.transform.parent = _world_4_LevelPanel;
        }

        // For example, the first button gets row -2 and column 1, so it sits at x = -10.4, y =
        // 2.8.
        tempVector = levelButtonGO.transform.localPosition;
        tempVector.x = _row * _xOffset;
        tempVector.y = _column * _yOffset;
        levelButtonGO.transform.localPosition = tempVector;
		
		// This runs before the cursor advances, so navigation sees this button's own _orderId.
		ControllerNavigation(levelButtonGO, id);

        _row++;
        _orderId++;

        if (_row > 2)
            _row = -2;

        // Traced: after button 5, _orderId becomes 6 and the column switches to -1. At 10 neither
        // branch runs. After button 10 it becomes 11, which resets the column to 1 and the order
        // to 1 for the next world.
        if (_orderId > 5 && _orderId < 10)
            _column = -1;
        else if (_orderId > 10)
        {
            _column = 1;
            _orderId = 1;
        }

        LevelButtonControl levelButtonInfo = levelButtonGO.AddComponent<LevelButtonControl>();
        levelButtonInfo.levelId = id;
        // IsUnlock is asked again here, so its answer must match the one used to pick the prefab.
        levelButtonInfo.unlock = IsUnlock(id);

        levelButtonGO.name = goName;

        // Only the first level of each world gets a focus component.
        if (id == 1)
            levelButtonGO.AddComponent<Level_1_Focus>();
        else if (id == 11)
            levelButtonGO.AddComponent<Level_11_Focus>();
        else if (id == 21)
            levelButtonGO.AddComponent<Level_21_Focus>();
        else if (id == 31)
            levelButtonGO.AddComponent<Level_31_Focus>();
    }
	
	
	void ControllerNavigation(GameObject go, int id)
	{
		CompassObjectFinder compassComponent = go.GetComponent<CompassObjectFinder>();
		
		// Left and right wrap within a world: left from level 1 goes to 10, and right from 10 goes
		// back to 1.
		if(id == 1 || id == 11 || id == 21 || id == 31)
			compassComponent.nextLeftId = id + 9;
		else compassComponent.nextLeftId = id - 1;
		
		if(id == 10 || id == 20 || id == 30 || id == 40)
			compassComponent.nextRightId = id - 9;
		else compassComponent.nextRightId = id + 1;
		
		// Top-row buttons (order 1–5) point both up and down to id + 5, and bottom-row buttons
		// point to id - 5. For example, 3 links to 8 and 8 links back to 3.
		if((_orderId) < 6){
			compassComponent.nextDownId = id + 5;
			compassComponent.nextUpId = id + 5;
		}
		else if((_orderId) > 5 && (_orderId) < 11){
			
			compassComponent.nextDownId = id - 5;
			compassComponent.nextUpId = id - 5;
		}
		
		
	}
	
	
	/// <summary>
	/// Returns true for every id, so every button gets the unlocked prefab and unlock = true.
	/// </summary>
	bool IsUnlock(int id)
    {
		return true;
    }
}
