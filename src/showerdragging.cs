/*
 * Lets the player drag this object by touch. A touch that begins on its collider grabs it, and
 * moves keep the grab offset while showing tableItem. Overlapping tableItem shows prefab. Ending
 * or cancelling the touch puts it back at its Awake position and hides prefab.
 */
using UnityEngine;

public class showerdragging: MonoBehaviour {

	Color alpha;
	Vector2 offset; 
	private SpriteRenderer tableItemSpriteRenderer;
	public GameObject tableItem;
	private Vector3 initialPosition;
	private bool insideTableItem; 
	bool detected;
	private Animator anim;
	public GameObject prefab;
	private SpriteRenderer bartanspriterenderer;
	
	// Use this for initialization
	void Awake() {

		initialPosition = this.transform.position;
	}
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

					if (Utility.isTouched()) {
						Vector2 touch = Utility.getPositionVector2 (); 
						if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && !detected && this.collider2D == Physics2D.OverlapPoint (touch)) {
								detected = true; 
								// The offset keeps the grab point under the finger: an item at
								// (2,1) touched at (1.5,1) gets (0.5,0), so a move to (3,2) places
								// it at (3.5,2).
								offset = new Vector2 (this.transform.position.x - touch.x, this.transform.position.y - touch.y);
						}
						
						
						
						
						
						
						if (Utility.getTouched_Phase2D(0) == TouchPhase.Moved && detected) {
								tableItem.SetActive (true);
								this.transform.position = new Vector3 (touch.x + offset.x, touch.y + offset.y , this.transform.position.z);
								
								if (this.gameObject.collider2D.bounds.Intersects (tableItem.collider2D.bounds)) {
									prefab.SetActive(true);
								} 
								
								
		
		
		}
		
		
		if (Utility.getTouched_Phase2D(0) == TouchPhase.Stationary) {    
		} 
		
		
		
		if (Utility.getTouched_Phase2D(0) == TouchPhase.Canceled || Utility.getTouched_Phase2D(0) == TouchPhase.Ended) {
			detected = false;
			this.transform.position = initialPosition;
			prefab.SetActive(false);
			} 
		
		
		}
	}

}
