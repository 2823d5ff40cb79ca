/*
 * Drives the game's components through a text frame loop: Main loads scene 0 and turns each
 * console line into one frame, printing the summary that Frame returns, until input ends or
 * Application.Quit has been called. Frame feeds the line's key names and mouse values into Input,
 * sends every other word as a message name, then broadcasts Update and FixedUpdate to all objects.
 * Load rebuilds the object list for scene 0 (the menu) or for any other index (the game scene),
 * then sends Start. The static fields keep the objects Load creates so that Frame can describe
 * them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int scene;
    public static GameObject menu, how, music, pause, how2, player, cam, cam2;
    public static GameObject[] panels = new GameObject[20];

    public static void Main()
    {
        Load(0);
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Frame(line));
        }
    }

    public static void Load(int index)
    {
        scene = index;
        // Dropping the previous scene's objects keeps Send and Physics.Raycast to the new scene;
        // clearing the key set means the next frame sees no previous keys, so a key still held
        // then counts as newly pressed.
        GameObject.all.Clear();
        Input.keys.Clear();
        if (index == 0)
        {
            ButonsScripts buttons = new GameObject().AddComponent<ButonsScripts>();
            buttons.menu = menu = new GameObject();
            buttons.how = how = new GameObject();
        }
        else
        {
            music = new GameObject();
            music.AddComponent<AudioSource>();
            _music pauseMenu = music.AddComponent<_music>();
            pauseMenu.how = pause = new GameObject();
            pauseMenu.how2 = how2 = new GameObject();
            player = new GameObject();
            cam = new GameObject();
            cam2 = new GameObject();
            PlayerController controller = player.AddComponent<PlayerController>();
            controller.characterController = player.AddComponent<CharacterController>();
            controller.cam = cam.transform;
            controller.cam2 = cam2.transform;
            controller.moveSpeed = 5;
            controller.lookSensivity = 2;
            controller.maxXRot = 60;
            controller.minXRot = -60;
            player.AddComponent<Animator>();
            FootSteps steps = player.AddComponent<FootSteps>();
            steps.controller = controller.characterController;
            steps.audioSource = player.AddComponent<AudioSource>();
            steps.footStepClips = new[] { new AudioClip(), new AudioClip() };
            steps.footStepTheshold = 1;
            steps.footStepRate = 0.5f;
            // exhibit i stands 6 away at a yaw of 18 * i degrees
            for (int i = 0; i < panels.Length; i++)
            {
                panels[i] = new GameObject();
                panels[i].SetActive(false);
                // Tags are i + 1 except at index 2, which gets "33": exhibit 0 is "1" and exhibit
                // 19 is "20".
                GameObject exhibit = new GameObject { tag = i == 2 ? "33" : (i + 1).ToString() };
                exhibit.AddComponent<Collider>();
                exhibit.transform.position = new Vector3(6 * MathF.Sin(i * MathF.PI / 10), 3, 6 * MathF.Cos(i * MathF.PI / 10));
            }
            player.AddComponent<DrawRay>().gameObjects = panels;
        }
        Send("Start");
    }

    public static string Frame(string line)
    {
        Time.deltaTime = 0.02f;
        Time.time += Time.deltaTime;
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Keeping last frame's set lets GetKeyDown be true only on the first frame a key appears.
        Input.lastKeys = Input.keys;
        Input.keys = new HashSet<KeyCode>();
        Input.rightButton = words.Contains("Mouse1");
        // Mouse movement lasts one frame, so a line without MouseX= turns nothing.
        Input.mouseX = Input.mouseY = 0;
        foreach (string word in words)
        {
            // Key names are case-sensitive, and a word of digits also parses, as the KeyCode with
            // that value.
            if (Enum.TryParse(word, out KeyCode key))
            {
                Input.keys.Add(key);
            }
            else if (word.StartsWith("MouseX="))
            {
                Input.mouseX = float.Parse(word[7..]);
            }
            else if (word.StartsWith("MouseY="))
            {
                Input.mouseY = float.Parse(word[7..]);
            }
            else if (word != "Mouse1")
            {
                // Any other word calls the method of that name on each behaviour that declares
                // one, before Update and in line order; a name nothing declares does nothing.
                Send(word);
            }
        }
        Send("Update");
        Send("FixedUpdate");
        // A scene change asked for during the messages waits until they finish; Load then sends
        // Start at once, and the new scene's first Update comes with the next line.
        if (SceneManager.sceneToLoad is int next)
        {
            SceneManager.sceneToLoad = null;
            Load(next);
        }
        if (scene == 0)
        {
            return $"menu {menu.activeSelf} how-to {how.activeSelf}";
        }
        Vector3 position = player.transform.position;
        Transform view = cam.activeSelf ? cam.transform : cam2.transform;
        return $"at {position.x:0.00} {position.z:0.00} facing {player.transform.eulerAngles.y:0.#} pitch {view.localEulerAngles.x:0.#}"
            + $" camera {(cam.activeSelf ? "cam" : "cam2")} walking {player.GetComponent<Animator>().GetBool("IsWalking")}"
            + $" footsteps {player.GetComponent<FootSteps>().audioSource.oneShotCount} pause {pause.activeSelf} how-to {how2.activeSelf}"
            + $" cursor {Cursor.lockState} {(Cursor.visible ? "visible" : "hidden")} panels [{string.Join(" ", Enumerable.Range(0, panels.Length).Where(i => panels[i].activeSelf))}]";
    }

    static void Send(string methodName)
    {
        // Because of the snapshot, an object created while a message is being handled doesn't
        // receive that message.
        foreach (GameObject each in GameObject.all.ToArray())
        {
            each.SendMessage(methodName);
        }
    }
}
