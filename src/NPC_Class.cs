/*
 * Holds the behaviour shared by the NPC classes derived from it. On Awake it looks up the scene
 * managers, the wall markers and the Slime_Default body. On Start it records the start position,
 * launches a loop that calls the virtual setSliderBar every 0.1 seconds, and applies the virtual
 * LayerOrderSetting. Each frame that Move_YN is Y, Move walks the body left or right within wall
 * limits chosen by the object's tag. Subclasses reach the private Unity messages through
 * Common_Awake, Common_Start and Common_Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NPC_Class : MonoBehaviour {


	[HideInInspector]
    public GameObject Manager;
	[HideInInspector]
    public GameObject AirStrike_Manager;
    public AirStrike_Manager_Cntr AIRSTRIKERMANAGERC;
	[HideInInspector]
    public GameObject Ani_Manager;
	[HideInInspector]
    public GameObject Party_Manager;
	[HideInInspector]
    public GameObject BulletLine_Manager;
	[HideInInspector]
    public GameObject Main_Camera;
	[HideInInspector]
    public GameObject Sound_Manager;
	[HideInInspector]
    public GameObject Bullet_Manager;
	[HideInInspector]
    public GameObject Blood_Manager;
	[HideInInspector]
    public string Slime_Type;
	[HideInInspector]
	public GameObject Slime_Default;
	private Slime_Cntr SC;
    public Hashtable HT = new Hashtable();
	/// <summary>
	/// Reusable argument list; NPC_Bomber clears and refills it before each SendMessage.
	/// </summary>
	public ArrayList arr = new ArrayList();

    private float Radious = 5f;
	[HideInInspector]
	public string EnemyNear = "N";
	[HideInInspector]
	public string Move_YN = "N";

	private string MoveDirection;

	private GameObject Cursor;

    private GameObject Wall_Enemy_Line;
    private GameObject Wall_First_Line;
    private GameObject Wall_Second_Line;
    private GameObject Wall_Last_Line;

    private Vector3 Origin_Position;

    private GameObject Now_Selected_Slime;

    /// <summary>
    /// Weapon sprites get the higher sorting order, 10 against the body's 5, so they draw in front
    /// of it.
    /// </summary>
    [HideInInspector]
    public int LayerOrder_Weapon = 10;
    [HideInInspector]
    public int LayerOrder_Slime = 5;

	void Awake ()
	{
        Manager = GameObject.Find("Manager");
        AirStrike_Manager = Manager.transform.FindChild("AirStrike_Manager").gameObject;
        AIRSTRIKERMANAGERC = AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>();
        Ani_Manager = Manager.transform.FindChild("Ani_Manager").gameObject;
        BulletLine_Manager = Manager.transform.FindChild("BulletLine_Manager").gameObject;
        Sound_Manager = Manager.transform.FindChild("Sound_Manager").gameObject;
        Bullet_Manager = Manager.transform.FindChild("Bullet_Manager").gameObject;
        Blood_Manager = Manager.transform.FindChild("Blood_Manager").gameObject;
        
        Party_Manager = GameObject.Find("Party_Manager");
		Main_Camera = GameObject.Find ("Main_Camera");

        // Subclasses read Slime_Default right after Common_Awake to locate their sliders, so it
        // must be set here.
        Slime_Default = this.transform.FindChild("Slime_Default").gameObject;
		SC = Slime_Default.GetComponent<Slime_Cntr>();
		
        Wall_Enemy_Line = GameObject.Find("Wall_Enemy_Line");
        Wall_First_Line = GameObject.Find("Wall_First_Line");
        Wall_Second_Line = GameObject.Find("Wall_Second_Line");
        Wall_Last_Line = GameObject.Find("Wall_Last_Line");
        Cursor = Slime_Default.transform.FindChild("Cursor_Yellow").gameObject;
	}
    void Start()
    {

		Origin_Position = Slime_Default.transform.position;

       	// Never ends on its own, and refreshes the bars every 0.1 seconds through the subclass's
       	// override.
       	StartCoroutine("IE_setSliderBar");

       	LayerOrderSetting();
    }

    public virtual void LayerOrderSetting()
    {

    }

    IEnumerator IE_setSliderBar()
    {
    	while (true)
    	{
    		setSliderBar();

    		yield return new WaitForSeconds(0.1f);
    	}
    }

    public virtual void setSliderBar()
    {
    	
    }

	public void Set_Move_YN(string Type)
	{
		Move_YN = Type;
	}
	void Update () {
        
        if (Move_YN.Equals("Y"))
        {
            Move();
        }

    }

	/// <summary>
	/// Because a subclass declares its own Awake, Unity calls only that one, so the private base
	/// Awake, Start and Update run only through these wrappers.
	/// </summary>
	public void Common_Awake()
	{
		Awake();
	}
	public void Common_Start()
	{
		Start();
	}
	public void Common_Update()
	{
		Update();
	}

	public void Set_EnemyNear(string Type)
	{
		EnemyNear = Type;
	}


    /// <summary>
    /// Returns whether x may move further in the given direction. The tag picks the pair of wall
    /// markers that bound that line, and x must stay more than 4 units inside them. Example: for
    /// First_Line_NPC with Wall_Enemy_Line at x 20, moving Right is allowed only while x &lt; 16,
    /// and at exactly 16 it returns false. Any other tag or direction returns true.
    /// </summary>
    public bool CheckWall(float myXposition , string type , string direction)
    {
        bool YN = true;
        float refer = 4f;

        switch (type)
        {
            case "First_Line_NPC":
                if (direction.Equals("Right"))
                {
                    if(myXposition < Wall_Enemy_Line.transform.position.x - refer)
                    {
                        YN = true;
                    }
                    else
                    {
                        YN = false;
                    }
                } else if(direction.Equals("Left"))
                {
                    if (myXposition > Wall_First_Line.transform.position.x + refer)
                    {
                        YN = true;
                    }
                    else
                    {
                        YN = false;
                    }
                }
            break;
            case "Second_Line_NPC":
                if (direction.Equals("Right"))
                {
                    if(myXposition < Wall_First_Line.transform.position.x - refer)
                    {
                        YN = true;
                    }
                    else
                    {
                        YN = false;
                    }
                } else if(direction.Equals("Left"))
                {
                    if (myXposition > Wall_Second_Line.transform.position.x + refer)
                    {
                        YN = true;
                    }
                    else
                    {
                        YN = false;
                    }
                }
            break;
            case "Last_Line_NPC":
                if (direction.Equals("Right"))
                {
                    if(myXposition < Wall_Second_Line.transform.position.x - refer)
                    {
                        YN = true;
                    }
                    else
                    {
                        YN = false;
                    }
                } else if(direction.Equals("Left"))
                {
                    if (myXposition > Wall_Last_Line.transform.position.x + refer)
                    {
                        YN = true;
                    }
                    else
                    {
                        YN = false;
                    }
                }
            break;
        }
        return YN;
    }

    /// <summary>
    /// Moves Slime_Default horizontally at half its Move_Speed per second, scaled by frame time,
    /// and only after CheckWall allows the step.
    /// </summary>
    public void Move()
    {


        // During an enemy strike the body moves away from the point 5 units left of the red
        // portal: right if already to its right, left if to its left, and not at all when exactly
        // on it.
        if(AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y"))
        {

            if(AIRSTRIKERMANAGERC.Ani_RedPortal_Strike.transform.position.x - 5f < Slime_Default.transform.position.x)
            {
                if (CheckWall(Slime_Default.transform.position.x, tag, "Right"))
                    Slime_Default.transform.position += new Vector3(Time.deltaTime * 0.5f * Slime_Default.GetComponent<Slime_Cntr>().Move_Speed, 0, 0);
            }

            if(Slime_Default.transform.position.x < AIRSTRIKERMANAGERC.Ani_RedPortal_Strike.transform.position.x - 5f)
            {
                if (CheckWall(Slime_Default.transform.position.x, tag, "Left"))
                    Slime_Default.transform.position += new Vector3(Time.deltaTime * -0.5f * Slime_Default.GetComponent<Slime_Cntr>().Move_Speed, 0, 0);
            }
        } else {

            // Otherwise it moves left while an enemy is near and right when none is.
            if (EnemyNear.Equals("Y"))
            {
                if (CheckWall(Slime_Default.transform.position.x, tag, "Left"))
                    Slime_Default.transform.position += new Vector3(Time.deltaTime * -0.5f * Slime_Default.GetComponent<Slime_Cntr>().Move_Speed, 0, 0);
            }
            else
            {
                if (CheckWall(Slime_Default.transform.position.x, tag, "Right"))
                    Slime_Default.transform.position += new Vector3(Time.deltaTime * 0.5f * Slime_Default.GetComponent<Slime_Cntr>().Move_Speed, 0, 0);
            }
        }

        // Runs after every movement attempt, whether or not the body actually moved.
        SC.LineOverCheck();

    }

}
