// Plays Unity's part: builds the menu and the level from the scripts and delivers the calls Unity would make.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets._2D;
using Object = UnityEngine.Object;

// Prefabs are assets, not scene objects: they are made before a scene loads.
GameObject platformPrefab = new GameObject();
// Copies of this prefab carry a Coin too, so the coin picked below is also a platform and the
// landing sent to it reaches Platform.
platformPrefab.AddComponent<Platform>();
platformPrefab.AddComponent<Coin>();
GameObject platform2Prefab = new GameObject();
platform2Prefab.AddComponent<Platform>();
GameObject chestPrefab = new GameObject();
MoneyColl chestKind = chestPrefab.AddComponent<MoneyColl>();
// The tests show a chest adding its cost to the money and blue costing 5000, so one chest pays for
// the blue bought below.
chestKind.ChestCost = 5000;
chestKind.eff = new GameObject();

MainMenu menu = new GameObject().AddComponent<MainMenu>();
menu.lvl2 = new GameObject();
// The prefabs are still in the stub scene here, so they get Start as well as the menu.
Send("Start");
// Depends on LvlMax in PlayerPrefs, which the stub reads from PlayerPrefs.txt on first use.
Console.WriteLine("Menu: level 2 button shows " + menu.lvl2.activeSelf);
menu.selectLvl2();
// Choosing level 1 last sets sceneNUM to 0, as the menu test expects.
menu.selectLvl1();
// The test expects Startgame to change the active scene and set timeScale to 1; a scene load in
// the stub empties GameObject.scene, so the menu and prefabs drop out of Send and
// FindObjectsOfType and the level is built afresh.
menu.Startgame();
Console.WriteLine("Menu: start, scene " + SceneManager.GetActiveScene().buildIndex + ", time scale " + Time.timeScale);

// The tag lets scripts tell the player from other colliders; the chest ignores an untagged one.
GameObject player = new GameObject { tag = "Player" };
Rigidbody2D body = player.AddComponent<Rigidbody2D>();
Collider2D playerCollider = player.AddComponent<Collider2D>();
SpriteRenderer sprite = player.AddComponent<SpriteRenderer>();
Player steering = player.AddComponent<Player>();
ChangeColor shop = player.AddComponent<ChangeColor>();
shop.Player = sprite;
shop.orange = new Color { r = 1f, g = 0.5f, a = 1f };
shop.blue = new Color { b = 1f, a = 1f };
shop.purple = new Color { r = 0.5f, b = 0.5f, a = 1f };
CameraFollow cam = new GameObject().AddComponent<CameraFollow>();
cam.target = player.transform;
Loadlvl level = new GameObject().AddComponent<Loadlvl>();
level.platform = platformPrefab;
level.platform2 = platform2Prefab;
level.Money = chestPrefab;
level.numberOfplat = 20;
level.numberOfplat2 = 3;
level.numberOfMoney = 3;
Text score = Label<Score>();
Text money = Label<MoneyVivod>();
Text record = Label<MaximumScor>();
Text yourScore = Label<Record>();
left leftWall = new GameObject().AddComponent<left>();
new GameObject().AddComponent<right>();
Restarter bottom = new GameObject().AddComponent<Restarter>();
bottom.Play = new GameObject();
bottom.Butons = new GameObject();
bottom.Play.SetActive(false);
MainMenu finish = new GameObject().AddComponent<MainMenu>();
finish.lvl2 = new GameObject();
finish.sceneNUM = 3;
ShopOpen shopButton = new GameObject().AddComponent<ShopOpen>();
shopButton.TurnOff = bottom.Butons;
// One panel is both what ShopOpen shows and ChangeColor's shop, so opening the shop appears in the
// shop value Show prints.
shopButton.TurnOn = shop.shop = new GameObject();
shop.shop.SetActive(false);
// Send fixes its object list before the loop, so platforms Loadlvl makes during this Start get no
// Start of their own.
Send("Start");
Show("Level");

// A tilt of 0.5 gives x speed 5 in the tests; the buttons then override it.
Input.acceleration = new Vector3(0.5f, 0f, 0f);
Send("FixedUpdate");
Show("Tilt right");
steering.LeftButtonDown();
Send("FixedUpdate");
Show("Left button");
// The buttons set the velocity at once, without a FixedUpdate.
steering.RightButtonDown();
Show("Right button");
steering.stop();
Show("Stop button");
Coin landed = Object.FindObjectsOfType<Coin>()[0];
player.transform.position = landed.transform.position;
landed.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
Show("Coin");
// A negative relative y is a landing from above: the platform bounces the player to y speed 10 and
// hides itself.
landed.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = playerCollider, relativeVelocity = new Vector2(0f, -5f) });
Show("Landed on a platform");
Object.FindObjectsOfType<MoneyColl>()[0].gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
Show("Chest");
leftWall.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
Show("Left wall");
shopButton.ShopBut();
shop.BlueCol();
Show("Shop, blue bought");
// Finishing loads scene 3, emptying the stub scene: later Show calls send Update to nothing but
// still read objects held in locals, and the fall is sent straight to bottom.
finish.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
Show("Finish");
bottom.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
Show("Fell");

void Send(string message)
{
    // Distinct sends once per object, since SendMessage already reaches each of its components.
    foreach (GameObject g in Object.FindObjectsOfType<MonoBehaviour>().Select(b => b.gameObject).Distinct())
    {
        g.SendMessage(message);
    }
}

// Puts a script and a Text on one object; that Text is where the script's output is read.
Text Label<T>() where T : MonoBehaviour, new()
{
    GameObject g = new GameObject();
    g.AddComponent<T>();
    return g.AddComponent<Text>();
}

void Show(string step)
{
    // Update runs on every active object first, so the printed texts reflect the step.
    Send("Update");
    Vector3 p = player.transform.position;
    Color c = sprite.color;
    Console.WriteLine($"{step}: {score.text}, money{money.text}, {record.text}, {yourScore.text}; player ({p.x:0.#}, {p.y:0.#}) "
        + $"speed ({body.velocity.x:0.#}, {body.velocity.y:0.#}) shown {player.activeSelf} colour ({c.r:0.#}, {c.g:0.#}, {c.b:0.#}); "
        + $"camera {cam.transform.position.y:0.#}; game over {bottom.Play.activeSelf}, buttons {bottom.Butons.activeSelf}, "
        + $"shop {shop.shop.activeSelf}; scene {SceneManager.GetActiveScene().buildIndex}");
}
