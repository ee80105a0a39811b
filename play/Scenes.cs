using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene from the game's scripts, as Unity's scenes and inspector would: every empty
/// public GameObject or component field gets a new object named after the field (plain
/// GameObjects switched off, the others on), then the builder sets what the scripts need beyond
/// that. Lanes are 100 apart; notes spawn at height 700 and buttons stand at height 0.
/// </summary>
public static class Scenes
{
    public static readonly string[] NoteTags = { "verde", "vermelho", "azul", "amarelo", "laranja", "rosa" };

    public static void Register()
    {
        Engine.Scenes["Home"] = () => { Script<chamar1>("chamar1"); Script<quit>("quit"); };
        Engine.Scenes["Menu"] = () => { Script<ger_loja>("ger_loja"); Script<goback>("goback"); };
        // The loading screen's own script is not among the sources: it goes straight on.
        Engine.Scenes["load1"] = () => Application.LoadLevel("gameplay");
        Engine.Scenes["gameplay"] = Gameplay;
        Engine.Scenes["gameover"] = Engine.Scenes["gameover2"] = () => { Script<ger_over>("ger_over"); Script<gameover>("gameover"); };
    }

    static void Gameplay()
    {
        for (var i = 1; i <= 10; i++)
        {
            // Blank placeholder for the song's music.
            var music = new GameObject("musica" + i);
            music.AddComponent<AudioSource>();
            Engine.Prefab(music);
            Engine.Assets["music/musica" + i] = music;
        }
        Script<gerenciador_dance>("gerenciador_dance", set: g =>
        {
            g.verde = Note<mov>(0);
            g.vermelho = Note<mov2>(1);
            g.azul = Note<mov3>(2);
            g.amarelo = Note<mov4>(3);
            g.laranja = Note<mov5>(4);
            g.rosa = Note<mov6>(5);
            g.ref_verd = Place(new GameObject("ref_verd"), 0, 700);
            g.ref_verm = Place(new GameObject("ref_verm"), 100, 700);
            g.ref_azul = Place(new GameObject("ref_azul"), 200, 700);
            g.ref_amar = Place(new GameObject("ref_amar"), 300, 700);
        });
        Button<butverde>(0);
        Button<butvermelho>(1);
        Button<butazul>(2);
        Button<butamarelo>(3);
        Button<butlaranja>(4);
        Button<butrosa>(5);
        // The miss zone, across every lane below the buttons.
        Box(Place(new GameObject("passou") { tag = "passou" }, 250, -300), 700, 200);
    }

    static T Script<T>(string name, float x = 0, float y = 0, Action<T> set = null) where T : MonoBehaviour
    {
        var script = Place(new GameObject(name), x, y).AddComponent<T>();
        set?.Invoke(script);
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(script) != null) continue;
            if (field.FieldType == typeof(GameObject))
                field.SetValue(script, new GameObject(field.Name) { active = false });
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
                field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
        }
        return script;
    }

    /// <summary>A note prefab: tagged with its colour, its script's passe naming the note itself.</summary>
    static GameObject Note<T>(int lane) where T : MonoBehaviour
    {
        var tag = NoteTags[lane];
        var note = Script<T>(tag, lane * 100, 700, n => typeof(T).GetField("passe").SetValue(n, n.gameObject)).gameObject;
        note.tag = tag;
        Engine.Prefab(Box(note, 50, 50));
        return note;
    }

    /// <summary>A lane button at the foot of its lane, tagged "b" and the lane's colour.</summary>
    static void Button<T>(int lane) where T : MonoBehaviour
    {
        var button = Script<T>(typeof(T).Name, lane * 100, 0).gameObject;
        button.tag = "b" + NoteTags[lane];
        Box(button, 80, 100);
    }

    static GameObject Place(GameObject obj, float x, float y)
    {
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    static GameObject Box(GameObject obj, float width, float height)
    {
        obj.AddComponent<Collider2D>().size = new Vector3(width, height, 0);
        return obj;
    }
}
