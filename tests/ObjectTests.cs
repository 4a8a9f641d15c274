/*
 * Tests the game's car, checkpoint and toggle components by building bare GameObjects, sending
 * trigger messages, stepping time with Engine.Frame and checking activeSelf. Each test inherits a
 * fresh scene from Scene. The toggle tests share the fields a, b and c: Reset puts them back to
 * their starting states, and AssertToggled checks the expected outcome, so one test can fire a
 * toggle twice.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class ObjectTests : Scene
    {
        [Fact]
        public void PlayerGetsIntoTheCarAndOutAgain()
        {
            CarInTrigger trigger = Make<CarInTrigger>();
            GameObject button = trigger.carInOutButton = Program.Hidden("car button"), car = trigger.Car = new GameObject("car");
            GameObject character = trigger.Character = new GameObject("character");
            GameObject[] onFoot = { trigger.characterContorls = new GameObject("on foot"), trigger.CharacterCamera = new GameObject("eyes"), character };
            GameObject[] inCar = { trigger.carControls = Program.Hidden("wheel"), trigger.CarCamera = Program.Hidden("car camera") };
            Engine.Frame(0.1f);
            // An "Enemy"-tagged collider must leave the button hidden; only the "Player" tag shows
            // it.
            trigger.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Enemy"));
            Assert.False(button.activeSelf);
            trigger.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Player"));
            Assert.True(button.activeSelf);

            // The button's tag picks the direction: "CarIn" enters the car, and carInOutFuntion
            // flips the tag so the same call leaves on the next press.
            Button b = button.AddComponent<Button>();
            b.tag = "CarIn";
            trigger.carInOutFuntion(b);
            Assert.Equal("CarOut", b.tag);
            Assert.All(inCar, g => Assert.True(g.activeSelf));
            Assert.All(onFoot, g => Assert.False(g.activeSelf));
            // While driving, the character rides as a child of the car's transform.
            Assert.Same(car.transform, character.transform.parent);

            trigger.carInOutFuntion(b);
            Assert.Equal("CarIn", b.tag);
            Assert.All(inCar, g => Assert.False(g.activeSelf));
            Assert.All(onFoot, g => Assert.True(g.activeSelf));
            Assert.Null(character.transform.parent);
            // Leaving must unparent the character completely, not move it under another child, so
            // the car ends with zero children.
            Assert.Equal(0, car.transform.GetChildCount());
            trigger.gameObject.SendMessage("OnTriggerExit", Make<BoxCollider>("Player"));
            Assert.False(button.activeSelf);
        }

        [Fact]
        public void CheckpointHidesForCarAndPlayer()
        {
            // Separate checkpoints let each tag be tested on its own, since the first hit hides
            // its checkpoint.
            PointTrigger byCar = Make<PointTrigger>(), byPlayer = Make<PointTrigger>();
            Engine.Frame(0.1f);
            byCar.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Car"));
            byPlayer.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Player"));
            Assert.False(byCar.gameObject.activeSelf || byPlayer.gameObject.activeSelf);
        }

        // a is to be enabled, b disabled, and c stands in both lists.
        GameObject a = Program.Hidden("a"), b = new GameObject("b"), c = new GameObject("c");

        /// <summary>
        /// Undoes AssertToggled's outcome so the next enable or disable has something to change.
        /// </summary>
        void Reset()
        {
            a.SetActive(false);
            b.SetActive(true);
            c.SetActive(true);
        }

        void AssertToggled()
        {
            Assert.True(a.activeSelf);
            // c is in both the enable and the disable lists and must end disabled, so disabling
            // has to run after enabling.
            Assert.False(b.activeSelf || c.activeSelf);
        }

        [Fact]
        public void TogglesRunOnEveryEnable()
        {
            GameObject holder = new GameObject("holder");
            holder.AddComponent<EnableOnEnable>().objectsToBeEnabled = new[] { a };
            holder.AddComponent<DisableOnEnable>().objectsToBeDisabled = new[] { b };
            EnableDisableOnEnable both = holder.AddComponent<EnableDisableOnEnable>();
            // Both lists are the same array holding c.
            both.objectsToBeEnabled = both.objectsToBeDisabled = new[] { c };
            Engine.Frame(0.1f);
            AssertToggled();
            // Resetting and then cycling the holder proves the toggles run on every enable, not
            // just the first.
            Reset();
            holder.SetActive(false);
            holder.SetActive(true);
            AssertToggled();
        }

        [Fact]
        public void TogglesRunOnEveryDisable()
        {
            GameObject holder = new GameObject("holder");
            holder.AddComponent<EnableOnDisable>().objectsToBeEnabled = new[] { a };
            holder.AddComponent<DisbaleOnDisable>().objectsToBeDisabled = new[] { b };
            EnableDisableOnDisable both = holder.AddComponent<EnableDisableOnDisable>();
            both.objectsToBeEnabled = both.objectsToBeDisabled = new[] { c };
            Engine.Frame(0.1f);
            holder.SetActive(false);
            AssertToggled();
            Reset();
            holder.SetActive(true);
            holder.SetActive(false);
            AssertToggled();
        }

        [Fact]
        public void DelayedTogglesRunAfterTheirDelay()
        {
            DelayedEnableDisable delayed = Make<DelayedEnableDisable>();
            delayed.objectsToEnable = new[] { a, c };
            delayed.objectToDisable = new[] { b, c };
            GenericCoRoutine routine = Make<GenericCoRoutine>();
            routine.waitTime = 2;
            GameObject d = Program.Hidden("d"), e = new GameObject("e");
            routine.ObjectToBeActivated = new[] { d };
            routine.ObjectToBeDeactivated = new[] { e };
            // After 0.5 s nothing has changed. After a total of 1.1 s the delayed toggle has run.
            Engine.Frame(0.5f);
            Assert.False(a.activeSelf);
            Engine.Frame(0.6f);
            AssertToggled();
            Reset();
            // Re-enabling restarts the delay, so another 1.1 s is needed.
            delayed.gameObject.SetActive(false);
            delayed.gameObject.SetActive(true);
            Engine.Frame(1.1f);
            AssertToggled();

            Assert.True(d.activeSelf);
            Assert.False(e.activeSelf);
            d.SetActive(false);
            // With waitTime 2, nothing changes at 1.9 s, and d is active again at 2.1 s.
            routine.StartCoRoutine();
            Engine.Frame(1.9f);
            Assert.False(d.activeSelf);
            Engine.Frame(0.2f);
            Assert.True(d.activeSelf);
        }
    }
}
