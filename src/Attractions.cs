using UnityEngine;

//These are the data of the menus, filled in the inspector.
[System.Serializable]
public class Attractions {
	//This is the image of the attraction in its menu.
	public Texture background;
}

[System.Serializable]
public class Transportation {
	//This is the image of the transport in its menu.
	public Texture background;
}

[System.Serializable]
public class Neighborhoods {
	//This is the image of the neighborhood in its menu.
	public Texture background;
}
