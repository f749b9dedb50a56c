/*
 * Runs a six-page instructions panel. Each frame it reads static click flags on tk2dButton and
 * moves a page counter between 1 and 6. At either end it dims and disables the next or previous
 * button. It then eases this object's local x toward that page's entry in pos. Each flag is
 * cleared once it is consumed, so a click moves one page only.
 */
using UnityEngine;
public class Content_position : MonoBehaviour {
	public GameObject instruct_content;
	public static bool is_start = true;
	public GameObject instruction_back_button;
	/// <summary>
	/// Needs at least six entries: pos[counter - 1] is the target local x for page counter.
	/// </summary>
	public float [] pos;
	public float dampingValue;
	public GameObject next_button;
	public GameObject prev_button;
	/// <summary>
	/// Current page, kept within 1 to 6 because every step up or down is guarded by the current
	/// value.
	/// </summary>
	public int counter=1;
	void Start () {
	}
	
	
	void Update () {
		// is_start is static and this class only clears it, so the reset to page 1 runs on the
		// first instruction click in which it is still true.
		if(tk2dButton.instruct_button_clicked && is_start==true)
		{
			counter = 1;
			is_start = false;
			instruct_content.transform.localPosition = new Vector3(0.0f,0.0f,-0.09f);
		}
		
		// The flag is cleared here, so the back button is re-enabled once per time the flag is
		// raised.
		if(tk2dButton.is_inst_back)
		{
			instruction_back_button.SetActive (true);
			tk2dButton.is_inst_back = false;
		}
		
		// The checks run in ascending order and each clears the flag, so the next check fails.
		// From page 1, one click reaches page 2, not 6.
		if (counter == 1 && tk2dButton.instruct_nextbutton_clicked) {
						counter = 2;
				tk2dButton.instruct_nextbutton_clicked = false;
			}
		if (counter == 2 && tk2dButton.instruct_nextbutton_clicked) {
			counter = 3;
			tk2dButton.instruct_nextbutton_clicked = false;
		}
		if (counter == 3 && tk2dButton.instruct_nextbutton_clicked) {
			counter = 4;
			tk2dButton.instruct_nextbutton_clicked = false;
		}
		if (counter == 4 && tk2dButton.instruct_nextbutton_clicked) {
			counter = 5;
			tk2dButton.instruct_nextbutton_clicked = false;
		}
		if (counter == 5 && tk2dButton.instruct_nextbutton_clicked) {
			counter = 6;
			tk2dButton.instruct_nextbutton_clicked = false;
		}
		
		
		// On the last page, next is drawn at half alpha and its tk2dButton disabled. On other
		// pages it is restored to full alpha and enabled.
		if(counter==6)
		{
			next_button.GetComponent<tk2dSprite>().color = new Color(next_button.GetComponent<tk2dSprite>().color.r,next_button.GetComponent<tk2dSprite>().color.g,next_button.GetComponent<tk2dSprite>().color.b,0.5f);
			next_button.GetComponent<tk2dButton>().enabled=false;
		}
		
		else
		{
			next_button.GetComponent<tk2dSprite>().color = new Color(next_button.GetComponent<tk2dSprite>().color.r,next_button.GetComponent<tk2dSprite>().color.g,next_button.GetComponent<tk2dSprite>().color.b,1f);
			next_button.GetComponent<tk2dButton>().enabled=true;
		}
		
		// These steps mirror the next-button chain. Each clears the flag, so one click moves back
		// one page and nothing happens on page 1.
		if (counter == 2 && tk2dButton.instruct_prevbutton_clicked) {
			counter = 1;
			tk2dButton.instruct_prevbutton_clicked = false;
		}
		if (counter == 3 && tk2dButton.instruct_prevbutton_clicked) {
			counter = 2;
			tk2dButton.instruct_prevbutton_clicked = false;
		}
		if (counter == 4 && tk2dButton.instruct_prevbutton_clicked) {
			counter = 3;
			tk2dButton.instruct_prevbutton_clicked = false;
		}
		
		if (counter == 5 && tk2dButton.instruct_prevbutton_clicked) {
			counter = 4;
			tk2dButton.instruct_prevbutton_clicked = false;
		}
		if (counter == 6 && tk2dButton.instruct_prevbutton_clicked) {
			counter = 5;
			tk2dButton.instruct_prevbutton_clicked = false;
		}
		
		
		if(counter==1)
		{
			prev_button.GetComponent<tk2dSprite>().color = new Color(prev_button.GetComponent<tk2dSprite>().color.r,prev_button.GetComponent<tk2dSprite>().color.g,prev_button.GetComponent<tk2dSprite>().color.b,0.5f);
			prev_button.GetComponent<tk2dButton>().enabled=false;
		}
		
		else
		{
			prev_button.GetComponent<tk2dSprite>().color = new Color(prev_button.GetComponent<tk2dSprite>().color.r,prev_button.GetComponent<tk2dSprite>().color.g,prev_button.GetComponent<tk2dSprite>().color.b,1f);
			prev_button.GetComponent<tk2dButton>().enabled=true;
		}
		

		
		// Lerp factor is deltaTime times dampingValue: with deltaTime 0.02 and dampingValue 5 it
		// is 0.1, closing a tenth of the remaining x gap per frame. A factor of 1 or more snaps to
		// the target, and y and z are kept.
		if(counter==1)
		{
			transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[0],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
		}
		
		if(counter==2)
		{
			transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[1],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
		}
		
		if(counter==3)
		{
			transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[2],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
		}
		
		if(counter==4)
		{
			transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[3],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
		}
		
		if(counter==5)
		{
			transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[4],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
		}
		
		if(counter==6)
		{
			transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[5],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
		}
		
		
	}
}
