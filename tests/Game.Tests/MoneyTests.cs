/*
 * Checks how kills are counted and how coins pay. Player() builds a minimal scene with a tagged
 * player carrying a CharacterController, a "money" coin and the sound object, with sound switched
 * on through gang_Sound. Kills come from collisions with a car tagged PlayerCar, and a coin pays
 * only when the player touches it.
 */
using UnityEngine;
using Xunit;

public class MoneyTests
{
	static GameObject Player()
	{
		Host.Reset();
		gamehandle.citizen_kill = 0;
		PlayerPrefs.SetInt("gang_Sound", 1);
		GameObject player = null;
		Host.Build(() =>
		{
			Scene.Add<BGSound>("ForSound");
			player = Scene.Make("mainPlayer");
			player.tag = "Player";
			player.AddComponent<CharacterController>();
			Scene.Add<moneyRotate>("money");
			Scene.WireAll();
		});
		Host.Step(0.02f);
		return player;
	}

	[Fact]
	public void KillCountsAndCoinPays()
	{
		var player = Player();
		var citizen = Scene.Make("citizen3");
		citizen.tag = "male_citizen";
		citizen.AddComponent<Animation>();
		citizen.AddComponent<CharacterWalking>();
		citizen.AddComponent<MaleFightControl>().MaleHealth = 100;
		var car = Scene.Make("AI_Car_1");
		car.tag = "PlayerCar";
		// The contact carries a null collider, since the handler is expected to use only the car's
		// tag.
		Host.Send(citizen, "OnCollisionEnter", new Collision(car, new ContactPoint(Vector3.zero, Vector3.up, null)));
		// One hit on a citizen with full health counts one kill and stops its walking.
		Assert.Equal(1, gamehandle.citizen_kill);
		Assert.False(citizen.GetComponent<CharacterWalking>().enabled);

		Host.Send(GameObject.Find("money"), "OnTriggerEnter", player.GetComponent<Collider>());
		// Starting from an unset Total_Money, one pickup gives 100.
		Assert.Equal(100, PlayerPrefs.GetInt("Total_Money"));
	}

	[Fact]
	public void AHurtPedestrianRunOverCountsAndPaysOnce()
	{
		Player();
		PlayerPrefs.SetInt("Total_Money", 500);
		var girl = Scene.Make("citizen5");
		girl.tag = "girl_citizen";
		girl.AddComponent<Animation>();
		girl.AddComponent<CharacterController>();
		girl.AddComponent<SphereCollider>();
		girl.AddComponent<CharacterWalking>();
		// Both citizens start hurt, at 40 health, so one car hit finishes each of them.
		girl.AddComponent<GirlFightControl>().MaleHealth = 40;
		var man = Scene.Make("citizen3");
		man.tag = "male_citizen";
		man.AddComponent<Animation>();
		man.AddComponent<CharacterWalking>();
		man.AddComponent<MaleFightControl>().MaleHealth = 40;
		var car = Scene.Make("AI_Car_1");
		car.tag = "PlayerCar";
		Host.Send(girl, "OnCollisionEnter", new Collision(car));
		Host.Send(man, "OnCollisionEnter", new Collision(car));
		Host.Step(0.02f);

		Assert.Equal(2, gamehandle.citizen_kill);
		// Both hits count as kills, but the balance rises only once: 500 + 100 = 600, matching the
		// single spawned coin.
		Assert.Equal(600, PlayerPrefs.GetInt("Total_Money"));
		Assert.Single(Host.Roots(), t => t.name == "money(Clone)");
		// The dying girl keeps no collider, so no second car can hit her again.
		Assert.Null(girl.GetComponent<Collider>());
	}

	[Fact]
	public void CoinPaysOnlyOnceAndOnlyThePlayer()
	{
		var player = Player();
		PlayerPrefs.SetInt("Total_Money", 500);
		var coin = GameObject.Find("money");
		var citizen = Scene.Add<CapsuleCollider>("citizen3");
		citizen.tag = "male_citizen";
		// A citizen's collider entering the coin pays nothing.
		Host.Send(coin, "OnTriggerEnter", citizen);
		Assert.Equal(500, PlayerPrefs.GetInt("Total_Money"));

		Host.Send(coin, "OnTriggerEnter", player.GetComponent<Collider>());
		// The second player touch, a second later, finds the coin already spent, so the total
		// stays at 600.
		Host.Run(1f);
		Host.Send(coin, "OnTriggerEnter", player.GetComponent<Collider>());
		Assert.Equal(600, PlayerPrefs.GetInt("Total_Money"));
		Host.Run(3.1f);
		// The spent coin is gone 4.1 s after the first touch.
		Assert.False(coin);
	}
}
