using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class LevelTests : Scene
    {
        [Fact]
        public void ConstantsStartZeroesTheCounters()
        {
            Constants.enemyDeadCount = 3;
            Constants.levelNumber = 4;
            Make<Constants>();
            Engine.Frame(0.1f);
            Assert.Equal(0, Constants.enemyDeadCount);
            Assert.Equal(0, Constants.levelNumber);
        }

        [Fact]
        public void LevelCompletesOnceWhenTheKillsAreDone()
        {
            UIHelper ui = Program.MakeUI();
            Make<LevelComplete>().EnemiesToBeDead = 1;
            Constants.levelNumber = 1;
            PlayerPrefs.SetInt(LevelSelection.PlayerPrefsLevelsUnLocked, 1);
            Engine.Frame(0.1f);
            Assert.Equal("hidden", ads.banner);
            Assert.False(ui.successPopUp.activeSelf);

            Constants.enemyDeadCount = 1;
            Engine.Frame(0.1f);
            Engine.Frame(0.1f);
            Assert.True(ui.successPopUp.activeSelf);
            Assert.Equal(0, Time.timeScale);
            Assert.Equal(0, Constants.enemyDeadCount);
            Assert.Equal(2, PlayerPrefs.GetInt(LevelSelection.PlayerPrefsLevelsUnLocked));
            Assert.Equal(1, ads.interstitials);
        }

        [Fact]
        public void ReplayingALowerLevelUnlocksNothing()
        {
            UIHelper ui = Program.MakeUI();
            Engine.Frame(0.1f);
            Constants.levelNumber = 2;
            PlayerPrefs.SetInt(LevelSelection.PlayerPrefsLevelsUnLocked, 3);
            ui.levelCompleteFunction();
            Assert.Equal(3, PlayerPrefs.GetInt(LevelSelection.PlayerPrefsLevelsUnLocked));
        }

        [Fact]
        public void CountDownShowsTheTimeThenFailsOnce()
        {
            UIHelper ui = Program.MakeUI();
            CountDown countDown = Make<CountDown>();
            countDown.textObj = countDown.gameObject.AddComponent<Text>();
            countDown.timer = 125.9f;
            Engine.Frame(0.5f);
            Assert.Equal("02:05", countDown.textObj.text);
            Assert.False(ui.failPopUp.activeSelf);

            Engine.Frame(124.5f);
            Engine.Frame(0.5f);
            Assert.True(ui.failPopUp.activeSelf);
            Assert.Equal(0, Time.timeScale);
            Assert.Equal(1, ads.interstitials);
        }

        [Fact]
        public void PlayerDeathFailsTheLevelOnce()
        {
            UIHelper ui = Program.MakeUI();
            PlayerHealth player = Make<PlayerHealth>();
            player.Player = player.gameObject;
            player.gameObject.AddComponent<AudioSource>();
            player.deathClip = new AudioClip { name = "scream" };
            Slider slider = Make<Slider>();
            slider.maxValue = 100;
            slider.value = 100;
            player.PlayerHealthBar = slider.gameObject;
            Engine.Frame(0.1f);
            player.TakeDamage(40);
            Assert.Equal(60, player.health);
            Assert.Equal(60, slider.value);

            player.TakeDamage(60);
            Engine.Frame(0.1f);
            Assert.Contains("Playing scream", log.ToString());
            Assert.False(ui.failPopUp.activeSelf);
            for (int i = 0; i < 3; i++)
                Engine.Frame(0.1f);
            Assert.Contains("Audio stopped on PlayerHealth", log.ToString());
            Assert.True(ui.failPopUp.activeSelf);
            Assert.Equal(1, ads.interstitials);
        }

        [Fact]
        public void EnemyDiesOnceAndIsGoneTwoSecondsLater()
        {
            EnemyHealth enemy = Program.MakeEnemy(5);
            Engine.Frame(0.1f);
            for (int i = 0; i < 4; i++)
                enemy.TakeDamage();
            Assert.Equal(0, enemy.health);
            Assert.Equal(0, enemy.EnemyHealthBar.transform.localScale.x);

            Engine.Frame(0.5f);
            Assert.Contains("Playing enemy death", log.ToString());
            Assert.True(enemy.GetComponent<Animation>().IsPlaying("run"));
            Engine.Frame(0.5f);
            Assert.False(enemy.GetComponent<BoxCollider>().enabled);
            Assert.Contains("Audio stopped on Enemy", log.ToString());
            Engine.Frame(1.0f);
            Engine.Frame(0.4f);
            Assert.Contains(enemy.gameObject, Engine.scene);
            Assert.Equal(1, Constants.enemyDeadCount);
            Engine.Frame(0.2f);
            Assert.DoesNotContain(enemy.gameObject, Engine.scene);
        }

        [Fact]
        public void SniperShootsOncePerFireRateWithinTenUnits()
        {
            ShootingControls sniper = Program.MakeSniper();
            Image crossHair = sniper.CrossHair.GetComponent<Image>();
            EnemyHealth enemy = Program.MakeEnemy(5);
            sniper.ShootStart();
            Engine.Frame(0.6f);
            Assert.Equal(Color.red, crossHair.color);
            Assert.True(sniper.SniperAnims.IsPlaying("Fire1"));
            Assert.Equal(0.75f, enemy.health);
            GameObject spark = Engine.scene.Find(g => g.name == "Fire Spark(Clone)");
            Assert.Equal(new Vector3(0, 0, 1), spark.transform.position);
            Engine.Frame(0.3f);
            Assert.Equal(0.75f, enemy.health);

            sniper.ShootEnd();
            Assert.True(sniper.SniperAnims.IsPlaying("Idle"));
            Engine.Frame(2.1f);
            Assert.DoesNotContain(spark, Engine.scene);

            enemy.transform.position = new Vector3(0, 0, 11);
            sniper.ShootStart();
            Engine.Frame(0.6f);
            Assert.Equal(0.75f, enemy.health);
            Make<BoxCollider>("Wall").transform.position = new Vector3(0, 0, 8);
            Engine.Frame(0.6f);
            Assert.Equal(Color.white, crossHair.color);
        }

        [Fact]
        public void HealthHudFollowsTheFpsPlayer()
        {
            Health health = Make<Health>();
            health.healthSlider = Make<Slider>().gameObject;
            health.healthImage = Make<RectTransform>().gameObject;
            FPSPlayer.myhitPoints = 300;
            Engine.Frame(0.1f);
            Assert.Equal(300, health.healthSlider.GetComponent<Slider>().maxValue);

            FPSPlayer.myhitPoints = HealthText.myHealth = 150;
            health.ApplyDamage();
            Assert.Equal(0.5f, health.healthImage.GetComponent<RectTransform>().localScale.x);
            Assert.Equal(150, health.healthSlider.GetComponent<Slider>().value);
        }
    }
}
