/*
 * Debug GUI for finding textures by name. Check unloads unused assets, then looks for a loaded
 * texture whose name matches the text field and draws it; Unload calls Resources.UnloadAsset on
 * every loaded texture with that name.
 */
using UnityEngine;

public class ResourceWatcherBeh : MonoBehaviour {

	Texture tex;
	string res = string.Empty;
	void OnGUI() {
		res = GUI.TextField(new Rect(10, 10, 100, 30), res);
		if(GUI.Button(new Rect(200, 10, 100, 30), "Check")) {
			Resources.UnloadUnusedAssets();
			if(!string.IsNullOrEmpty(res)) {
				Texture[] resources = Resources.FindObjectsOfTypeAll<Texture>() as Texture[];
				tex = null;
				// When several textures share the name, the last one found is shown; with no
				// match, tex stays null and nothing is drawn.
				foreach(Texture t in resources) {
					if(res != t.name) continue;
					tex = t;
				}
			}
		}

		if(GUI.Button(new Rect(300, 10, 100, 30), "Unload")) {
			if(!string.IsNullOrEmpty(res)) {
				Texture[] resources = Resources.FindObjectsOfTypeAll<Texture>() as Texture[];
				foreach(Texture t in resources) {
					if(res != t.name) continue;
					Resources.UnloadAsset(t);
				}
			}
		}

		if(tex != null) {
			GUI.DrawTexture(new Rect(10,50,300,200), tex);
		}
	}
}
