/*
 * Checks the props of level 0: the traffic car's waypoints, steering, pushing, braking and
 * unsticking, the walker's patrol, the soldier, the truck, the officers, a passenger, the police
 * lights and the music. Props are placed with move commands and read back through their
 * transforms, bodies and components. Physics here adds no gravity, so a velocity changes only
 * through forces, drag and what the scripts set.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class WorldTests : Game
{
	/// <summary>
	/// The front wheel's steering angle, as AI_Script set it.
	/// </summary>
	private static float Steer()
	{
		// localRotation.y is a quaternion component, not an angle, so callers compare it with
		// Quaternion.Euler(...).y; a 25-degree yaw reads about 0.216.
		return Game.Get("FL").transform.localRotation.y;
	}

	[Fact]
	public void TheTrafficCarTakesEachWaypointInTurn()
	{
		this.Level(0);
		// activeWayPoint is a private instance field read by reflection; renaming it makes
		// GetField return null and the test throw.
		FieldInfo active = typeof(AI_Script).GetField("activeWayPoint", BindingFlags.NonPublic | BindingFlags.Instance);
		AI_Script car = Game.Get<AI_Script>("aiCar");
		Assert.Equal("wp0", ((WayPoint)active.GetValue(car)).name);
		this.Run("wait 8");
		Assert.Equal("wp2", ((WayPoint)active.GetValue(car)).name);
	}

	[Fact]
	public void TheTrafficCarSteersAtMost25Degrees()
	{
		// Moving wp0 far to the side asks for a steep turn, which is expected to be limited to 25
		// degrees; the 4 is the decimal precision.
		this.Level(0, "move wp0 -100 1.5 0", "wait 0.1");
		Assert.Equal(Quaternion.Euler(0, 25, 0).y, WorldTests.Steer(), 4);
	}

	[Fact]
	public void TheTrafficCarPushesOnlyWithAWheelOnTheGround()
	{
		// Fifty units up no wheel touches anything, and with no gravity any force the car added
		// would show as a changed velocity.
		this.Level(0, "move aiCar -200 50 0", "wait 0.1");
		Vector3 velocity = Game.Get<Rigidbody>("aiCar").velocity;
		this.Run("wait 1");
		Assert.Equal(velocity, Game.Get<Rigidbody>("aiCar").velocity);
	}

	[Fact]
	public void TheTrafficCarBrakesInSharpTurnsAboveTen()
	{
		// Moving wp2 after nine seconds of driving makes the next turn sharp; the braking shows as
		// drag 4.
		this.Level(0, "wait 9", "move wp2 0 1.5 60", "wait 0.02");
		Assert.Equal(4f, Game.Get<Rigidbody>("aiCar").drag);
	}

	[Fact]
	public void ABodyAheadFlipsTheTrafficCarsTarget()
	{
		// Unflipped, it steers for wp1, past wp0 close ahead; flipped, for wp0, straight ahead.
		this.Level(0, "move Body -200 1.5 30", "wait 0.1");
		Assert.Equal(0f, WorldTests.Steer(), 4);
	}

	[Fact]
	public void AStuckTrafficCarIsTurnedToItsWaypoint()
	{
		this.Level(0, "wait 3");
		// Still unturned at three seconds; by 4.5 a yaw component above 0.05, about 5.7 degrees,
		// shows the stuck car was turned.
		Assert.Equal(0f, Game.Get("aiCar").transform.rotation.y);
		this.Run("wait 1.5");
		Assert.True(Game.Get("aiCar").transform.rotation.y > 0.05f);
	}

	[Fact]
	public void HittingTheBusFrontLeftPushesItSideways()
	{
		// Placing the bus's front-left collider on the car makes the next physics step report a
		// collision, after which the bus's velocity is exactly (8, 0, 5).
		this.Level(0, "move FL_Collider aiCar", "wait 0.02");
		Assert.Equal(new Vector3(8, 0, 5), Game.Get<Rigidbody>("Bus").velocity);
	}

	[Fact]
	public void TheWalkerPatrolsItsTargetsAndStartsOver()
	{
		this.Level(0, "wait 3");
		// The walker reaches target1 by three seconds and, with loop on, wraps back to target0 by
		// six.
		Assert.Equal("target1", Game.Get<ac>("walker").currentTarget.name);
		this.Run("wait 3");
		Assert.Equal("target0", Game.Get<ac>("walker").currentTarget.name);
	}

	[Fact]
	public void AWalkerWithoutLoopStaysOnItsLastTarget()
	{
		this.Level(0);
		Game.Get<ac>("walker").loop = false;
		this.Run("wait 8");
		Assert.Equal("target2", Game.Get<ac>("walker").currentTarget.name);
		// Without loop it ends exactly on target2's position.
		Assert.Equal(Game.Get("target2").transform.position, Game.Get("walker").transform.position);
	}

	[Fact]
	public void TheSoldierWalksToTheBusThenFires()
	{
		this.Level(0, "wait 1");
		Assert.Equal("Walking", Game.Get<Animation>("soldier").playing);
		Assert.True(Game.Get("soldier").transform.position.z > -37);
		// Placing the soldier near the bus switches it from walking to firing.
		this.Run("move soldier 0 1.5 -5", "wait 0.1");
		Assert.Equal("Fire_standing", Game.Get<Animation>("soldier").playing);
	}

	[Fact]
	public void TheTruckWaitsDrivesToItsTargetThenBackAndGoes()
	{
		this.Level(0, "wait 5.5");
		// At 5.5 seconds the truck is still at (100, 1.5, 20), by 8.5 it is at (100, 1.5, 40), and
		// by 17.5 it has been removed from the scene.
		Assert.Equal(new Vector3(100, 1.5f, 20), Game.Get("truck").transform.position);
		this.Run("wait 3");
		Assert.Equal(new Vector3(100, 1.5f, 40), Game.Get("truck").transform.position);
		this.Run("wait 9");
		Assert.DoesNotContain(Engine.objects, o => o.name == "truck");
	}

	[Fact]
	public void ATruckOnControlStopsAfterItsTime()
	{
		this.Level(0);
		Game.Get<MoveTowards>("truck").isOnControl = true;
		this.Run("wait 8");
		// With isOnControl set, the truck is still at (100, 1.5, 20) after eight seconds, when the
		// free truck in the test above had already moved on.
		Assert.Equal(new Vector3(100, 1.5f, 20), Game.Get("truck").transform.position);
	}

	[Fact]
	public void OfficersFollowTheBusOnceAStopCallsThem()
	{
		this.Level(0, "wait 1");
		Assert.Equal(new Vector3(20, 1, 10), Game.Get("officer0").transform.position);
		this.Run("move Bus stop0_1", "wait 1");
		// officer0 keeps its spot until a stop calls it; once called it must close at least 1.5
		// units on the bus within a second.
		Assert.True(Vector3.Distance(Game.Get("officer0").transform.position, Game.Get("Bus").transform.position) < 60.8f - 1.5f);
	}

	[Fact]
	public void APassengerHidesWhenTheBusArrives()
	{
		this.Level(0, "move Bus passenger", "wait 0.02");
		Assert.False(Game.Get("passenger").activeSelf);
	}

	[Fact]
	public void PoliceLightsAlternate()
	{
		this.Level(0);
		// Red starts at 4 and blue at 0; red is off by 0.5 seconds and blue is on by 0.8.
		Assert.Equal(new[] { 4f, 0f }, new[] { Game.Get<Light>("redLight").intensity, Game.Get<Light>("blueLight").intensity });
		this.Run("wait 0.5");
		Assert.Equal(0f, Game.Get<Light>("redLight").intensity);
		this.Run("wait 0.3");
		Assert.Equal(4f, Game.Get<Light>("blueLight").intensity);
	}

	[Fact]
	public void MusicPlaysOneOfItsClipsAndSoundPlays()
	{
		string said = this.Level(0);
		string clip = Game.Get<AudioSource>("bgMusic").clip.name;
		// The clip is picked from three, so the test reads which one was chosen before matching
		// the printed line.
		Assert.Contains(clip, new[] { "music0", "music1", "music2" });
		Assert.Contains("bgMusic plays " + clip, said);
		Assert.Contains("busSound plays busSound", said);
	}
}
