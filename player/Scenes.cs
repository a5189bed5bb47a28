using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the scene files would hold, built in code: the scene's script with a blank placeholder for
/// each of its public fields, the objects the scripts find by name, the panels that hold buttons
/// and texts, and what each button calls. Array items are numbered from 1.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Objects that the scripts find by name carry that name instead of their field's.
    /// </summary>
    static readonly Dictionary<string, string> Names = new Dictionary<string, string>
    {
        { "ArkaPlanSes", "ArkaPlan" }, { "Ambiyans", "OyunAmbians" }
    };

    static readonly string[] StoreItems = { "Araba1", "Araba2", "Araba3", "Araba4", "Araba5", "Ev1", "Ev2", "Ev3", "Ucak1", "Ucak2" };

    /// <summary>
    /// Buttons and objects that are no field of the script, by scene; 3 and up are the rewards.
    /// </summary>
    static readonly string[][] Extras =
    {
        new string[0],
        new[] { "SesButton", "Varim", "Yokum", "KutuyuAc", "Vazgec", "Evet", "Hayir", "SeninKutun", "DigerKutu" },
        new[] { "Geri" }.Concat(Enumerable.Range(3, 10).Select(n => "Odul" + n)).ToArray(),
        new[] { "Geri" }
    };

    /// <summary>
    /// Objects that the code only ever shows start hidden.
    /// </summary>
    static readonly string[] Hidden = { "OyuncularTamami", "KutuAcPanel", "CanvasTeklif", "TelefonAcik", "VarimYokum", "TeklifKabulPanel",
        "KutunuAcObje", "KutunuDegistirPanel", "CikisPanel", "AnaMenuButon", "LoadingBar" };

    static readonly string[] Looping = { "ArkaPlan", "OyunAmbians" };

    /// <summary>
    /// The volumes that SesAcKapaButonu restores.
    /// </summary>
    static readonly Dictionary<string, float> Volumes = new Dictionary<string, float> { { "Intro", 0.783f }, { "OyunAmbians", 0.5f } };

    /// <summary>
    /// The panel that holds each object, so that hiding a panel hides what it holds; # stands for
    /// an item's number.
    /// </summary>
    static readonly Dictionary<string, string> Parents = new Dictionary<string, string>
    {
        { "Kutu#", "DialogPanel" }, { "OyuncuResimleri#", "Kutu#" }, { "KutuNumaralari#", "kutular3d#" },
        { "OyuncularDizi#", "OyuncularTamami" }, { "ParaPanelSol", "CanvasParaPanel" }, { "ParaPanelSag", "CanvasParaPanel" },
        { "SonTeklifBaslik", "CanvasParaPanel" }, { "SonTeklifText", "CanvasParaPanel" }, { "DialogBaslikText", "DialogBaslikPanel" },
        { "TeklifBaslikText", "CanvasTeklif" }, { "TelefonAcik", "CanvasTeklif" }, { "TelefonKapali", "CanvasTeklif" },
        { "VarimYokum", "CanvasTeklif" }, { "Varim", "VarimYokum" }, { "Yokum", "VarimYokum" }, { "VarimText", "Varim" }, { "YokumText", "Yokum" },
        { "TeklifKabulPanel", "CanvasTeklif" }, { "KazancinizText", "TeklifKabulPanel" }, { "TeklifKabulBaslik", "TeklifKabulPanel" },
        { "KutunuAcObje", "TeklifKabulPanel" }, { "KutuyuAc", "KutuAcPanel" }, { "Vazgec", "KutuAcPanel" },
        { "KutuyuAcText", "KutuyuAc" }, { "VazgecText", "Vazgec" }, { "Evet", "CikisPanel" }, { "Hayir", "CikisPanel" },
        { "CikisBaslikText", "CikisPanel" }, { "CikisEvetText", "Evet" }, { "CikisHayirText", "Hayir" },
        { "SeninKutun", "KutunuDegistirPanel" }, { "DigerKutu", "KutunuDegistirPanel" }, { "KutuDegistirText", "KutunuDegistirPanel" },
        { "SeninKutunText", "SeninKutun" }, { "DigerKutuText", "DigerKutu" }
    };

    /// <summary>
    /// What each button calls: by its whole name, else by its name less the number, where the
    /// number goes to the method's name or to its parameter.
    /// </summary>
    static readonly Dictionary<string, string> Calls = new Dictionary<string, string>
    {
        { "Oyna", "OynaButon" }, { "LiderTablosu", "LiderTablosuButonu" }, { "Magaza", "MagazaButonu" }, { "TrObje", "TrButonu" }, { "EnObje", "EnButonu" },
        { "Kutu", "kutu" }, { "KutuyuAc", "KutuAcButon" }, { "Vazgec", "KutuIptalButon" }, { "Varim", "VarimButon" }, { "Yokum", "YokumButon" },
        { "KutunuAcObje", "KutunuAcButon" }, { "SeninKutun", "SeninKutunuSec" }, { "DigerKutu", "DigerKutuyuSec" }, { "Evet", "EvetButon" },
        { "Hayir", "HayirButon" }, { "AnaMenuButon", "AnaMenuDonButon" }, { "SesButton", "SesAcKapaButonu" },
        { "Araba1", "ButonAraba1" }, { "Araba2", "ButonAraba2" }, { "Araba3", "ButonAraba3" }, { "Araba4", "ButonAraba4" }, { "Araba5", "ButonAraba5" },
        { "Ev1", "ButonEv1" }, { "Ev2", "ButonEv2" }, { "Ev3", "ButonEv3" }, { "Ucak1", "ButonUcak1" }, { "Ucak2", "BUtonUcak2" },
        { "Geri", "GeriButon" }, { "Odul", "Oduller" }
    };

    /// <summary>
    /// The money board's amounts, as its rows are labelled.
    /// </summary>
    static readonly int[] Amounts = { 1, 2, 5, 10, 25, 50, 100, 200, 300, 400, 500, 750, 10000, 20000, 30000, 40000, 50000,
        100000, 150000, 200000, 250000, 500000, 750000, 1000000 };

    static Dictionary<string, GameObject> built;

    /// <summary>
    /// The script that the scene was built around.
    /// </summary>
    public static MonoBehaviour Script { get; private set; }

    /// <summary>
    /// Builds scene 0 (menu), 1 (game), 2 (store) or 3 to 12 (a reward).
    /// </summary>
    public static void Build(int scene)
    {
        Type type = new[] { typeof(MenuScripti), typeof(OyunScripti), typeof(MagazaScripti), typeof(OdullerScripti) }[Math.Min(scene, 3)];
        built = new Dictionary<string, GameObject>();
        Script = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
        foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type item = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            if (item != typeof(Sprite) && item != typeof(GameObject) && !typeof(Component).IsAssignableFrom(item))
            {
                continue;
            }
            if (field.FieldType.IsArray)
            {
                Array items = (Array)field.GetValue(Script);
                for (int i = 0; i < items.Length; i++)
                {
                    items.SetValue(Placeholder(item, ItemName(type, field.Name, i + 1)), i);
                }
            }
            else
            {
                field.SetValue(Script, Placeholder(item, Names.ContainsKey(field.Name) ? Names[field.Name] : field.Name));
            }
        }
        foreach (string name in Extras[Math.Min(scene, 3)])
        {
            Place(name);
        }
        foreach (string name in built.Keys)
        {
            string parent = ParentOf(name);
            if (parent != null && built.ContainsKey(parent))
            {
                built[name].transform.parent = built[parent].transform;
            }
            Wire(built[name]);
        }
        foreach (string name in Hidden.Where(built.ContainsKey))
        {
            built[name].SetActive(false);
        }
        foreach (string name in Looping.Where(built.ContainsKey))
        {
            built[name].GetComponent<AudioSource>().loop = true;
        }
        foreach (string name in Volumes.Keys.Where(built.ContainsKey))
        {
            built[name].GetComponent<AudioSource>().volume = Volumes[name];
        }
        Lay(Script as OyunScripti);
        Lay(Script as MagazaScripti);
    }

    static string ItemName(Type script, string field, int number)
    {
        if (field == "Butonlar")
        {
            // The game's box buttons are the Kutu objects; the store's are its items.
            return script == typeof(MagazaScripti) ? StoreItems[number - 1] : "Kutu" + number;
        }
        return field + number;
    }

    static object Placeholder(Type type, string name)
    {
        if (type == typeof(Sprite))
        {
            return new Sprite(name);
        }
        GameObject o = Place(name);
        return type == typeof(GameObject) ? o : (object)(o.GetComponent(type) ?? o.AddComponent(type));
    }

    /// <summary>
    /// The object of that name in the scene, made at first with an image, a sprite renderer and a
    /// label.
    /// </summary>
    static GameObject Place(string name)
    {
        if (!built.ContainsKey(name))
        {
            GameObject o = new GameObject(name);
            o.AddComponent<Image>();
            o.AddComponent<SpriteRenderer>();
            new GameObject(name + "/Text").AddComponent<Text>().transform.parent = o.transform;
            built[name] = o;
        }
        return built[name];
    }

    static string Number(string name)
    {
        return new string(name.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
    }

    static string ParentOf(string name)
    {
        string number = Number(name);
        string pattern = name.Substring(0, name.Length - number.Length) + "#";
        if (pattern == "Paralar#")
        {
            return int.Parse(number) <= 12 ? "ParaPanelSol" : "ParaPanelSag";
        }
        if (number != "" && Parents.ContainsKey(pattern))
        {
            return Parents[pattern].Replace("#", number);
        }
        return Parents.ContainsKey(name) ? Parents[name] : null;
    }

    static void Wire(GameObject o)
    {
        string number = Number(o.name);
        string call;
        if (!Calls.TryGetValue(o.name, out call) && (number == "" || !Calls.TryGetValue(o.name.Substring(0, o.name.Length - number.Length), out call)))
        {
            return;
        }
        MonoBehaviour script = Script;
        MethodInfo method = script.GetType().GetMethod(call) ?? script.GetType().GetMethod(call + number);
        if (method != null)
        {
            object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { int.Parse(number) };
            Button button = o.GetComponent<Button>() ?? o.AddComponent<Button>();
            button.onClick.AddListener(() => method.Invoke(script, arguments));
        }
    }

    /// <summary>
    /// The money board's rows show their amounts, and the figures stand one unit apart along z.
    /// </summary>
    static void Lay(OyunScripti game)
    {
        for (int i = 0; game != null && i < Amounts.Length; i++)
        {
            game.Paralar[i].GetComponentInChildren<Text>().text = string.Format("{0:#,###,###.##}", Amounts[i]);
        }
        for (int i = 0; game != null && i < game.OyuncularDizi.Length; i++)
        {
            game.OyuncularDizi[i].transform.localPosition = new Vector3(0, 0, i);
        }
    }

    /// <summary>
    /// The store's items show their pictures and names, as laid out before Kilit locks them.
    /// </summary>
    static void Lay(MagazaScripti store)
    {
        for (int i = 0; store != null && i < store.Butonlar.Length; i++)
        {
            store.Butonlar[i].image.sprite = store.butonlarSpirte[i];
            store.Butonlar[i].GetComponentInChildren<Text>().text = StoreItems[i];
        }
    }
}
