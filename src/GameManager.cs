/*
 * Holds shared game state in one lazily created instance reached through Instance; the private
 * constructor prevents other instances, and as a plain class it outlives scene changes.
 */
using UnityEngine;

public class GameManager{
	
	private static GameManager instance;
	
	private GameManager() {
	
	}

	public static GameManager Instance {
		
		get {
			
			if (instance == null) {
				
				instance = new GameManager();
				
			}
			
			return instance;
		}
	}



public Vector3 is_old_position;

	public bool face_flag;
	
	public int Okcount;
	public int  pimplecount;
	public int haircount;
	public int towelcount;
		
	public int dress = 1;
	
	public bool dressDone;
	
	public bool hairDone;
	

}
