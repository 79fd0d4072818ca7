/*
 * Lets the player trace a four-sided path by dragging one segment of a marker, cutter or cutter
 * machine at a time, each segment being its own object that picks its behaviour by its GameObject
 * name. Pressing starts the tool's sound and releasing stops it; dragging moves the segment along
 * one axis, only toward a fixed end value. Reaching that end hides the segment, shows the next
 * segment and its line, and moves the shared operation_indicator animation on to the next clip.
 * The fourth side closes the tool's stage by revealing later scene objects and tweening icons and
 * trays. All links to other objects go through GameObject.Find by name, which finds only active
 * objects.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// The code reacts to twelve object names, four per tool; on an object with any other name the
/// mouse handlers change nothing. Unity sends the OnMouse messages only to an object with a
/// Collider.
/// </summary>
public class Marker_Script_brain : MonoBehaviour
{
	public float moveAway;
	public GameObject Marker_icon;
	public GameObject Marker;
	public GameObject Current_Packet;
	public GameObject Next_Packet;
	Vector2 offset;
	public GameObject indication;
	public GameObject markerLine;
	public Vector3 pos;
	public Vector3 pos1;
	public bool b_left;
	public float val;
	public string funtio;
	/// <summary>
	/// Depth in world units from the camera at which the pointer is projected by
	/// ScreenToWorldPoint; with a perspective camera a different value gives a different world x
	/// and y for the same pointer.
	/// </summary>
	float distance = 10;
	private float x;
	private float y;
	private float z;
	Vector3 initialPos = new Vector3(0,0,0);
	void OnEnable()
	{
	}
	void Start()
	{
		initialPos = this.gameObject.transform.position;
		
	}
	
	
	/// <summary>
	/// Declared as an iterator, so its body runs only as Unity steps it as a coroutine on each drag
	/// frame. At most one name branch can match, since the names are distinct. The yields in the
	/// two final steps come after all completion work, so nothing depends on the wait.
	/// </summary>
	IEnumerator OnMouseDrag()
	{    
		// Only the x or the y of the projected point is used, depending on the axis the segment
		// moves along.
		Vector3 mousePosition = new Vector3(Input.mousePosition.x,Input.mousePosition.y, distance); 
		Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);
		
		// Side 1 moves right. The clamp's lower bound is the segment's current x, so it can never
		// move back left, and 2.513 stops it at the corner. Example: at x 1.0, a pointer at 0.5
		// leaves it at 1.0, one at 2.0 moves it to 2.0, and one at 3.0 pins it to 2.513.
		if(gameObject.transform.name == "marker_with_mask1")
		{
			
			
			
			// Assigning a Vector2 to position keeps y and sets z to 0. The clamp sets the world
			// position while the check below reads localPosition, so the two values match only
			// when the parent has no offset, rotation or scale on this axis.
			transform.position = new Vector2(Mathf.Clamp (objPosition.x + offset.x, transform.position.x, 2.513f), transform.position.y);
			// Runs in the same drag call that reaches the end. The order matters: the indicator is
			// reset and stopped on the finished step's clip, the segments swap, then the indicator
			// restarts on the next clip.
			if(transform.localPosition.x >= 2.513f)
			{
				// Same source that OnMouseDown started; stopping it here ends the sound at the
				// corner even while the button is still held.
				GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
				// Rebind resets the animator before Play, so the clip starts from its first frame
				// even if it was partway through.
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_1_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				// Children of markers are indexed 0 to 3 in path order; segment 0 is hidden and
				// segment 1 activated for the next side. A deactivated object receives no further
				// mouse messages.
				GameObject.Find("markers").transform.GetChild(0).transform.gameObject.SetActive(false);
				GameObject.Find("markers").transform.GetChild(1).transform.gameObject.SetActive(true);
				GameObject.Find("marker_lines").transform.GetChild(1).GetComponent<SpriteRenderer>().enabled =true;
				
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_2_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=true;
			}
			
		}
		
		// Side 2 moves down: the current y is the upper bound and 2.89 the lower, so y only
		// decreases. From 4.0, a pointer at 3.5 gives 3.5 and one at 2.0 gives 2.89.
		if(gameObject.transform.name == "marker_with_mask2")
		{
			
			transform.position = new Vector2(transform.position.x, Mathf.Clamp (objPosition.y + offset.y, 2.89f,transform.position.y));
			
			if(transform.localPosition.y <= 2.89f)
			{
				GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_2_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				GameObject.Find("markers").transform.GetChild(1).transform.gameObject.SetActive(false);
				GameObject.Find("markers").transform.GetChild(2).transform.gameObject.SetActive(true);
				GameObject.Find("marker_lines").transform.GetChild(2).GetComponent<SpriteRenderer>().enabled =true;
				
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_3_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=true;
				
				
			}
			
		}
		
		// Side 3 moves left toward -0.22, with the current x as the upper bound, so it cannot move
		// back to the right.
		if(gameObject.transform.name == "marker_with_mask3")
		{
			transform.position = new Vector2(Mathf.Clamp (objPosition.x + offset.x, -0.22f,transform.position.x), transform.position.y);
			if(transform.localPosition.x <= -0.22f)
			{
				GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_3_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				GameObject.Find("markers").transform.GetChild(2).transform.gameObject.SetActive(false);
				GameObject.Find("markers").transform.GetChild(3).transform.gameObject.SetActive(true);
				GameObject.Find("marker_lines").transform.GetChild(3).GetComponent<SpriteRenderer>().enabled =true;
				
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_4_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=true;
			}
			
			
		}
		
		// Side 4 moves up to 4.942, closing the shape; its completion ends the marker stage
		// instead of activating a fifth segment.
		if(gameObject.transform.name == "marker_with_mask4")
		{
			
			
			
			transform.position = new Vector2(transform.position.x, Mathf.Clamp (objPosition.y+offset.y, transform.position.y, 4.942f));
			if(transform.localPosition.y >= 4.942f)
			{
				GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_4_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				// Only the last segment is hidden; no further marker segment is activated.
				GameObject.Find("markers").transform.GetChild(3).transform.gameObject.SetActive(false);
				// Setting maskInteraction to None on all four lines draws them in full, no longer
				// limited by the sprite masks that exposed them while tracing.
				GameObject.Find("marker_lines").transform.GetChild(0).GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
				GameObject.Find("marker_lines").transform.GetChild(1).GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
				GameObject.Find("marker_lines").transform.GetChild(2).GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
				GameObject.Find("marker_lines").transform.GetChild(3).GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
				
				// The marker icon is shown again with its marker_tool child hidden, then tweened
				// away below.
				GameObject.Find("marker_icon").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("marker_icon").transform.Find("marker_tool").gameObject.SetActive(false);
				
				// The indicator sprite is hidden and its animator was left disabled above, so no
				// step hint stays on screen.
				GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled=false;
				
				
				
				// Both tweens use local coordinates and last 1 second with linear easing; they run
				// by themselves while this code goes on.
				iTween.MoveTo(GameObject.Find("marker_icon"),iTween.Hash("Position",new Vector3(8.19f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				iTween.MoveTo(GameObject.Find("cutter_icon"),iTween.Hash("Position",new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				// Hands over to the surgery controller through its static instance, which must be
				// set before this side completes or this call throws.
				brain_surgery_script.instance.cutter_reached();
				
			}
			
			
			
		}
		
		
		
		
		
		
		
		
		
		// The cutter path repeats the marker pattern with its own end values (2.56, 0.69, -0.116,
		// 2.62), the knife_s sound, and the cutters and cut_lines groups.
		if(gameObject.transform.name == "cutter_with_mask1")
		{
			
			
			transform.position = new Vector2(Mathf.Clamp (objPosition.x + offset.x, transform.position.x, 2.56f), transform.position.y);
			if(transform.localPosition.x >= 2.56f)
			{
				GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_1_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				GameObject.Find("cutters").transform.GetChild(0).transform.gameObject.SetActive(false);
				GameObject.Find("cutters").transform.GetChild(1).transform.gameObject.SetActive(true);
				GameObject.Find("cut_lines").transform.GetChild(1).GetComponent<SpriteRenderer>().enabled =true;
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_2_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=true;
				
			}
			
		}
		
		// Side 2 of the cutter: y only decreases, stopping at 0.69.
		if(gameObject.transform.name == "cutter_with_mask2")
		{
			
			transform.position = new Vector2(transform.position.x, Mathf.Clamp (objPosition.y + offset.y, 0.69f,transform.position.y));
			if(transform.localPosition.y <= 0.69f)
			{
				GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_2_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				GameObject.Find("cutters").transform.GetChild(1).transform.gameObject.SetActive(false);
				GameObject.Find("cutters").transform.GetChild(2).transform.gameObject.SetActive(true);
				GameObject.Find("cut_lines").transform.GetChild(2).GetComponent<SpriteRenderer>().enabled =true;
				
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_3_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=true;
			}
			
		}
		if(gameObject.transform.name == "cutter_with_mask3")
		{
			transform.position = new Vector2(Mathf.Clamp (objPosition.x + offset.x, -0.116f,transform.position.x), transform.position.y);
			if(transform.localPosition.x <= -0.116f)
			{
				GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_3_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				GameObject.Find("cutters").transform.GetChild(2).transform.gameObject.SetActive(false);
				GameObject.Find("cutters").transform.GetChild(3).transform.gameObject.SetActive(true);
				GameObject.Find("cut_lines").transform.GetChild(3).GetComponent<SpriteRenderer>().enabled =true;
				
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_4_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=true;
			}
			
			
		}
		// The cutter's fourth side ends the cutter stage, replacing the marker outline with the
		// unmasked cut lines.
		if(gameObject.transform.name == "cutter_with_mask4")
		{
			
			
			
			transform.position = new Vector2(transform.position.x, Mathf.Clamp (objPosition.y+offset.y, transform.position.y, 2.62f));
			if(transform.localPosition.y >= 2.62f)
			{
				GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_4_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				GameObject.Find("cutters").transform.GetChild(3).transform.gameObject.SetActive(false);
				// All four marker lines are hidden, so the traced marker outline disappears once
				// cutting is done.
				GameObject.Find("marker_lines").transform.GetChild(0).GetComponent<SpriteRenderer>().enabled =false;
				GameObject.Find("marker_lines").transform.GetChild(1).GetComponent<SpriteRenderer>().enabled =false;
				GameObject.Find("marker_lines").transform.GetChild(2).GetComponent<SpriteRenderer>().enabled =false;
				GameObject.Find("marker_lines").transform.GetChild(3).GetComponent<SpriteRenderer>().enabled =false;
				GameObject.Find("cut_lines").transform.GetChild(0).GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
				GameObject.Find("cut_lines").transform.GetChild(1).GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
				GameObject.Find("cut_lines").transform.GetChild(2).GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
				GameObject.Find("cut_lines").transform.GetChild(3).GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
				GameObject.Find("cutter_icon").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("cutter_icon").transform.Find("cutter_tool").gameObject.SetActive(false);
				GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled=false;
				
				
				// The cutter icon leaves while tray1 tweens into place, each over 1 second in
				// local coordinates.
				iTween.MoveTo(GameObject.Find("cutter_icon"),iTween.Hash("Position",new Vector3(8.19f,-5.47f,0),"time",1f,"islocal",true,"easetype","linear"));
				iTween.MoveTo(GameObject.Find("tray1"),iTween.Hash("Position",new Vector3(-2.14f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
				// Enabling head_layer_1's BoxCollider lets it receive mouse messages, and
				// indicator1 is shown with its animator running.
				GameObject.Find("head_layer_1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("head_layer_1").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("indicator1").GetComponent<Animator>().enabled=true;
				GameObject.Find("bone_out_side").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("bone_cut").GetComponent<SpriteRenderer>().enabled=true;
				// A zero-second wait after all setup, as the last statement of this branch; it
				// only suspends the coroutine once before it ends.
				yield return new WaitForSeconds(0f);
				
			}
			
			
			
		}
		
		// The cutter machine path uses end values 1.78, 1.54, -0.38 and 3.106, the cutter_tool_s
		// sound, and the cutter_machine and cutter_lines groups.
		if(gameObject.transform.name == "cutter_machine_mask1")
		{
			
			
			transform.position = new Vector2(Mathf.Clamp (objPosition.x + offset.x, transform.position.x, 1.78f), transform.position.y);
			if(transform.localPosition.x >= 1.78f)
			{
				GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_1_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				GameObject.Find("cutter_machine").transform.GetChild(0).transform.gameObject.SetActive(false);
				GameObject.Find("cutter_machine").transform.GetChild(1).transform.gameObject.SetActive(true);
				GameObject.Find("cutter_lines").transform.GetChild(1).GetComponent<SpriteRenderer>().enabled =true;
				
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_2_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=true;
			}
			
		}
		
		// Side 2 of the cutter machine: y only decreases, stopping at 1.54.
		if(gameObject.transform.name == "cutter_machine_mask2")
		{
			
			transform.position = new Vector2(transform.position.x, Mathf.Clamp (objPosition.y + offset.y, 1.54f,transform.position.y));
			if(transform.localPosition.y <= 1.54f)
			{
				GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_2_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				GameObject.Find("cutter_machine").transform.GetChild(1).transform.gameObject.SetActive(false);
				GameObject.Find("cutter_machine").transform.GetChild(2).transform.gameObject.SetActive(true);
				GameObject.Find("cutter_lines").transform.GetChild(2).GetComponent<SpriteRenderer>().enabled =true;
				
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_3_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=true;
			}
			
		}
		if(gameObject.transform.name == "cutter_machine_mask3")
		{
			// Only moves left, clamped at -0.38, where the step completes.
			transform.position = new Vector2(Mathf.Clamp (objPosition.x + offset.x, -0.38f,transform.position.x), transform.position.y);
			// Completes side 3 and hands on to child 3 of cutter_machine and the fourth indicator
			// clip.
			if(transform.localPosition.x <= -0.38f)
			{
				
				GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_3_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				GameObject.Find("cutter_machine").transform.GetChild(2).transform.gameObject.SetActive(false);
				GameObject.Find("cutter_machine").transform.GetChild(3).transform.gameObject.SetActive(true);
				GameObject.Find("cutter_lines").transform.GetChild(3).GetComponent<SpriteRenderer>().enabled =true;
				
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_4_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=true;
			}
			
			
		}
		// Fourth side of the cutter machine; unlike the other two tools, its lines keep their mask
		// interaction at the end.
		if(gameObject.transform.name == "cutter_machine_mask4")
		{
			
			
			
			transform.position = new Vector2(transform.position.x, Mathf.Clamp (objPosition.y+offset.y, transform.position.y, 3.106f));
			
			if(transform.localPosition.y >= 3.106f)
			{
				GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Stop();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
				GameObject.Find("operation_indicator").GetComponent<Animator>().Play("operation_indicator_4_anim");
				GameObject.Find("operation_indicator").GetComponent<Animator>().enabled=false;
				GameObject.Find("cutter_machine").transform.GetChild(3).transform.gameObject.SetActive(false);
				// The grander_icon is shown with its grander_tool child hidden, then tweened away
				// while tray2 comes in.
				GameObject.Find("grander_icon").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("grander_icon").transform.Find("grander_tool").gameObject.SetActive(false);
				GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled=false;
				iTween.MoveTo(GameObject.Find("grander_icon"),iTween.Hash("Position",new Vector3(8.19f,-5.47f,0),"time",1f,"islocal",true,"easetype","linear"));
				iTween.MoveTo(GameObject.Find("tray2"),iTween.Hash("Position",new Vector3(-2.14f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
				// Reveals the layers, damage_vain and blood sprites, and enables the two cove
				// sprite masks, which clip any sprite set to interact with masks.
				GameObject.Find("bottom_layer_1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("upper_layer_1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("full_bottom_layer").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("damage_vain").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("blood").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("cove_mask1").GetComponent<SpriteMask>().enabled=true;
				GameObject.Find("cove_mask2").GetComponent<SpriteMask>().enabled=true;
				GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("indicator1").GetComponent<Animator>().enabled=true;
				// bone_cut's collider is enabled so it can receive mouse messages; its sprite was
				// already enabled at the end of the cutter stage.
				GameObject.Find("bone_cut").GetComponent<BoxCollider>().enabled=true;
				yield return new WaitForSeconds(0f);
				
			}
			
			
			
		}
		
	}	//when the tool is dragged, it follows the pointer along its guided stroke
	
	/// <summary>
	/// Starts the sound of the pressed tool: marker_s for marker segments, knife_s for cutter
	/// segments, cutter_tool_s for cutter machine segments. The drag handler stops the same source
	/// on completion and OnMouseUp stops it on release.
	/// </summary>
	void OnMouseDown()  
	{
		
		
		Vector3 mousePosition = new Vector3(Input.mousePosition.x,Input.mousePosition.y, distance); 
		Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition); 
		// All four names of a tool play the same source, so the branches differ only by tool.
		if(this.gameObject.transform.name == "marker_with_mask1")
		{	
			GameObject.Find("marker_s").GetComponent<AudioSource>().Play();
			
		}
		if(this.gameObject.transform.name == "marker_with_mask2")
		{	
			GameObject.Find("marker_s").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.name == "marker_with_mask3")
		{	
			GameObject.Find("marker_s").GetComponent<AudioSource>().Play();
		}	
		if(this.gameObject.transform.name == "marker_with_mask4")
		{	
			GameObject.Find("marker_s").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.name == "cutter_with_mask1")
		{	
			GameObject.Find("knife_s").GetComponent<AudioSource>().Play();
			
		}
		if(this.gameObject.transform.name == "cutter_with_mask2")
		{	
			GameObject.Find("knife_s").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.name == "cutter_with_mask3")
		{	
			GameObject.Find("knife_s").GetComponent<AudioSource>().Play();
		}	
		if(this.gameObject.transform.name == "cutter_with_mask4")
		{	
			GameObject.Find("knife_s").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.name == "cutter_machine_mask1")
		{	
			GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.name == "cutter_machine_mask2")
		{	
			GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.name == "cutter_machine_mask3")
		{	
			GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Play();
		}	
		if(this.gameObject.transform.name == "cutter_machine_mask4")
		{	
			GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Play();
		}
		
	}
	/// <summary>
	/// Stops the tool's sound on release whether or not the side was finished; stopping a source
	/// that completion already stopped has no further effect.
	/// </summary>
	void OnMouseUp()  
	{
		
		Vector3 mousePosition = new Vector3(Input.mousePosition.x,Input.mousePosition.y, distance); 
		Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition); 
		if(this.gameObject.transform.name == "marker_with_mask1")
		{	
			GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
			
		}
		if(this.gameObject.transform.name == "marker_with_mask2")
		{	
			GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
		}
		if(this.gameObject.transform.name == "marker_with_mask3")
		{	
			GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
		}
		if(this.gameObject.transform.name == "marker_with_mask4")
		{	
			GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
		}
		if(this.gameObject.transform.name == "cutter_with_mask1")
		{	
			GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
			
		}
		if(this.gameObject.transform.name == "cutter_with_mask2")
		{	
			GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
		}
		if(this.gameObject.transform.name == "cutter_with_mask3")
		{	
			GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
		}
		if(this.gameObject.transform.name == "cutter_with_mask4")
		{	
			GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
		}
		if(this.gameObject.transform.name == "cutter_machine_mask1")
		{	
			GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Stop();
		}
		if(this.gameObject.transform.name == "cutter_machine_mask2")
		{	
			GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Stop();
		}
		if(this.gameObject.transform.name == "cutter_machine_mask3")
		{	
			GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Stop();
		}
		if(this.gameObject.transform.name == "cutter_machine_mask4")
		{	
			GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Stop();
		}
		
	}
	
}
