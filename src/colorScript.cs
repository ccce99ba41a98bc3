/*
 * Returns one of six fixed colors by index and refills the array on every call.
 */
using UnityEngine;



public class colorScript  {

	public Color[] array = new Color[6];
	
	void Start () {
		
		array = new Color[6];
				
	}
	
	
	
	public Color GetColor(int index)
	{
		array[0] = Color.red;
		array[1] = Color.green;
		array[2] = Color.yellow;
		array[3] = Color.blue;
		array[4] = new Color(143f / 255f, 0f, 254f / 255f, 1);
		array[5] = new Color(31f / 255f, 205f / 255f, 221f / 255f, 1);
		
		// The index must be 0 to 5; any other value makes the array access throw
		// IndexOutOfRangeException.
		return array[index];
	}
}
