// The scene "Main" and the prefabs, built in code as Unity would load them (no Unity scene file is written).
// The art is blank: textures, skins and sounds named after their fields, with no content.
using System;
using System.Reflection;
using UnityEngine;

public static class Scene {
    public static void Register() {
        Engine.scenes["Main"] = MainScene;
        Prefab("NormalPlanet", "Planet").AddComponent<NormalPlanetController>();
        Prefab("EnergyPlanet", "Planet").AddComponent<EnergyPlanetController>();
        Prefab("FirePlanet", "Planet").AddComponent<FirePlanetController>();
        GameObject accelerator = Prefab("Accelerator", "Untagged");
        accelerator.AddComponent<Accelerator>();
        // Clones copy this flag, so every accelerator starts with its destruct script off.
        accelerator.AddComponent<AcceleratorDestructProgram>().enabled = false;
        Prefab("Plus20", "Untagged").AddComponent<TextController>();
    }

    // A prefab stays outside the scene and never runs.
    private static GameObject Prefab(string name, string tag) {
        GameObject prefab = new GameObject(name);
        // This must follow the constructor, which adds every new object to the scene.
        Engine.scene.Remove(prefab);
        prefab.tag = tag;
        Resources.prefabs[name] = prefab;
        return prefab;
    }

    private static void MainScene() {
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        // The play field, x -3.5..3.5, fills the screen's width.
        camera.AddComponent<Camera>().orthographicSize = 3.5f * Screen.height / Screen.width;
        camera.AddComponent<CameraController>();

        GameObject god = new GameObject("God");
        god.AddComponent<AudioSource>();
        AudioCrush audio = Blank(god.AddComponent<AudioCrush>());
        // Blank skips array fields, so the ten clips are made here, named crush1 to crush10.
        audio.crush = new AudioClip[10];
        for (int i = 0; i < audio.crush.Length; i++) {
            audio.crush[i] = new AudioClip { name = "crush" + (i + 1) };
        }

        GameObject player = new GameObject("Player");
        player.tag = "Player";
        player.transform.position = new Vector3(0, -2, 0);
        // At 60 frames a second this is 0.1 units upward each frame.
        player.AddComponent<Rigidbody2D>().velocity = new Vector2(0, 6);
        player.AddComponent<PlayerController>();
        player.AddComponent<CameraFollow>();

        new GameObject("Earth").AddComponent<Earth>().transform.position = new Vector3(0, -5, 0);
        new GameObject("DeathBorder").AddComponent<DeathBorder>().transform.position = new Vector3(0, -7, 0);
        for (int i = 0; i < 4; i++) {
            // Four backgrounds sit 16 units apart, at y 0, 16, 32 and 48.
            new GameObject("Background" + (i + 1)).AddComponent<ScreenScroll>().transform.position = new Vector3(0, 16 * i, 0);
        }
        new GameObject("TouchScreen").AddComponent<TouchScreen>();

        GameObject ui = new GameObject("UI");
        Blank(ui.AddComponent<MenuWindow>());
        Blank(ui.AddComponent<StatusBar>());
        ui.AddComponent<UserData>();
        ui.AddComponent<Share>();
        ui.AddComponent<KeyController>();
        ui.AddComponent<CreatePlanet>();
    }

    // Each texture, skin or sound field gets a blank one named after the field.
    private static T Blank<T>(T script) {
        // DeclaredOnly keeps out inherited fields such as gameObject, which Blank would otherwise
        // try to replace. Each field type needs a parameterless constructor for Activator.
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
            if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType)) {
                UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                art.name = field.Name;
                field.SetValue(script, art);
            }
        }
        return script;
    }
}
