using System;
using UnityEngine;
using Xunit;

/// <summary>The level jobs, played through the host on the level scenes.</summary>
public class LevelTests : Play
{
	Player player { get { return Obj("Player").GetComponent<Player>(); } }
	Rigidbody2D body { get { return Obj("Player").rigidbody2D; } }

	void Level(string name, params string[] commands)
	{
		Do("click English", "load " + name);
		Do(commands);
	}

	[Fact]
	public void TouchControlsMoveJumpAttackAndPause()
	{
		Level("Level1Grass");
		Do("hold " + Control("pinkRightSide"), "run 10");
		Assert.True(body.velocity.x > 0 && Obj("Player").transform.position.x > 0);
		Do("release", "hold " + Control("pinkLeftSide"), "run 30", "release");
		Assert.Equal(-1, Obj("Player").transform.localScale.x);
		Do("trigger Player Ground", "hold " + Control("pinkUp"), "release");
		Assert.True(body.velocity.y > 7);
		Do("hold attackSymbol", "release");
		Assert.True(Obj("Fireball(Clone)").rigidbody2D.velocity.x < 0);
		Do("click " + Control("pinkPauseButton"));
		Assert.True(Obj("Player").GetComponent<PlayerController>().pause);
		Assert.True(Shows("Continue"));
	}

	[Fact]
	public void UpgradesRaiseTheSpeedCapAndTheJump()
	{
		Do("click English");
		save.saveBoughtItem(1, 1);
		save.saveBoughtItem(1, 1);
		save.saveBoughtItem(1, 2);
		save.saveBoughtItem(1, 2);
		Do("load Level1Grass");
		Do("hold " + Control("pinkRightSide"), "run 100", "release");
		Assert.InRange(body.velocity.x, 4.2f, 4.41f);
		Do("trigger Player Ground", "hold " + Control("pinkUp"), "release");
		Assert.InRange(body.velocity.y, 9f, 9.2f);
	}

	[Fact]
	public void TheDoubleJumpNeedsItemTwoAndTheJetpackBurnsFuel()
	{
		Level("Level1Grass", "trigger Player Ground");
		Do("hold " + Control("pinkUp"), "release");
		body.velocity = new Vector2(0, -1);
		Do("hold " + Control("pinkUp"), "release");
		Assert.True(body.velocity.y < 0);

		save.saveBoughtItem(0, 0);
		save.saveBoughtItem(0, 2);
		Do("load Level1Grass", "trigger Player Ground");
		Do("hold " + Control("pinkUp"), "release");
		body.velocity = new Vector2(0, -1);
		Do("hold " + Control("pinkUp"), "release");
		Assert.True(body.velocity.y > 7);

		body.velocity = new Vector2(0, 0);
		Do("hold fuelSymbol", "run 8", "release");
		Assert.InRange(player.fuel, 17.9f, 18.1f);
		Assert.Equal(256 * player.fuel / 20, GUI.Controls.Find(c => c.text == "uiBarColor").rect.width, 0);
	}

	[Fact]
	public void ThePlayerRidesAPlatformUntilItLeavesIt()
	{
		Level("Level1Grass", "collide Player Platform1");
		float offset = Obj("Player").transform.position.y - Obj("Platform1").transform.position.y;
		Do("run 20");
		Assert.Equal(offset, Obj("Player").transform.position.y - Obj("Platform1").transform.position.y, 3);
		Assert.NotEqual(1f, Obj("Player").transform.position.y);
		Do("exit Player Platform1", "run 20");
		Assert.Null(Obj("Player").transform.parent);
	}
}
