// The start: a console host that does the engine's part for the title scene, whose scene file is
// not written. It lays the title out as its scene would, lets it run, presses Play and runs the
// frames until scene 1 is the active scene. What the scripts log shows on the console.
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.sceneLoaded += scene =>
{
    if (scene.name == "LoadingScene")
    {
        new GameObject("Loading").AddComponent<LoadingScene>();
    }
};
SceneManager.LoadScene("0.MainScene");
var main = new GameObject("Main");
main.AddComponent<clouds>();
main.AddComponent<MainScene>();
new GameObject("bgsound").AddComponent<BgSoundScript>();
var buttons = new GameObject("Buttons").AddComponent<NextSceneScript>();
Engine.Run(3);

Debug.Log("Play pressed");
buttons.JumpToNextScene(1);
for (int frame = 0; frame < 100 && SceneManager.GetActiveScene().buildIndex != 1; frame++)
{
    Engine.Run(Engine.step);
}
Debug.Log("Active scene: " + SceneManager.GetActiveScene().buildIndex);
