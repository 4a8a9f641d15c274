using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class MenuTests : Scene
    {
        [Fact]
        public void MainMenuShowsBannerAndInterstitial()
        {
            Make<MainMenuAds>();
            Engine.Frame(0.1f);
            Assert.Equal("shown", ads.banner);
            Assert.Equal(1, ads.interstitials);
        }

        [Fact]
        public void LevelSelectionAsksForAVideo()
        {
            Make<LevelSelectionAds>();
            Engine.Frame(0.1f);
            Assert.Equal(1, ads.videos);
        }

        [Fact]
        public void BannerButtonsLabelAndClick()
        {
            ButtonShowBanner show = Make<ButtonShowBanner>();
            show.gameObject.AddComponent<Button>();
            show.gameObject.AddComponent<Text>();
            ButtonDestroyBanner destroy = Make<ButtonDestroyBanner>();
            destroy.gameObject.AddComponent<Button>();
            Make<Text>().transform.parent = destroy.transform;
            Engine.Frame(0.1f);
            Assert.Equal("Show Banner", show.GetComponent<Text>().text);
            Assert.Equal("Destroy Banner", destroy.transform.GetChild(0).GetComponent<Text>().text);

            show.GetComponent<Button>().onClick.Invoke();
            Assert.Equal("shown", ads.banner);
            destroy.GetComponent<Button>().onClick.Invoke();
            Assert.Equal("destroyed", ads.banner);
        }

        [Fact]
        public void FirstRunUnlocksTheFirstLevel()
        {
            LevelSelection selection = Make<LevelSelection>();
            selection.levels = new GameObject("levels");
            for (int i = 0; i < 3; i++)
            {
                GameObject entry = new GameObject("level");
                entry.transform.parent = selection.levels.transform;
                new GameObject("lock").transform.parent = entry.transform;
            }
            Engine.Frame(0.1f);
            Assert.Equal(1, PlayerPrefs.GetInt(LevelSelection.PlayerPrefsLevelsUnLocked));
            Assert.False(selection.levels.transform.GetChild(0).GetChild(0).gameObject.activeSelf);
            Assert.True(selection.levels.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
        }

        [Fact]
        public void SceneIndexGivesTheLevelNumber()
        {
            Application.LoadLevel(5);
            Make<LevelSelection>().LevelNumberAssignment();
            Assert.Equal(4, Constants.levelNumber);
        }

        [Fact]
        public void MenuActionsPlayTheClick()
        {
            UIHelper ui = Program.MakeUI();
            GameObject panel = Program.Hidden("panel");
            ui.openUrl("https://example.com/game");
            ui.setObjectActive(panel);
            Assert.True(panel.activeSelf);
            ui.setObjectDeactive(panel);
            Assert.False(panel.activeSelf);
            ui.loadLevel(3);
            Assert.Equal(3, Application.loadedLevel);
            ui.loadLevel("Menu");
            Assert.Equal("Menu", Application.loadedLevelName);
            ui.gameExit();
            Assert.Contains("Opening https://example.com/game", log.ToString());
            Assert.Contains("Quitting", log.ToString());
            Assert.Equal(6, Regex.Matches(log.ToString(), "Playing button click").Count);
        }

        [Fact]
        public void PauseResumeAndRetry()
        {
            Application.LoadLevel(4);
            UIHelper ui = Program.MakeUI();
            ui.stopFunction();
            Assert.Equal(0, Time.timeScale);
            ui.resumeFunction();
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(1, ads.interstitials);

            Constants.enemyDeadCount = 2;
            ui.stopFunction();
            ui.retryFunction();
            Assert.Equal(0, Constants.enemyDeadCount);
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(4, Application.loadedLevel);
            Assert.Empty(Engine.scene);
        }

        [Fact]
        public void EscapeInTheMenuOpensTheExitPopup()
        {
            Application.LoadLevel(1);
            UIHelper ui = Program.MakeUI();
            Engine.Frame(0.1f, KeyCode.Escape);
            Assert.True(ui.exitPopUp.activeSelf);
            Assert.Contains("Playing button click", log.ToString());
            Assert.Contains("Playing popup", log.ToString());
            Assert.Equal(1, ads.interstitials);
        }

        [Fact]
        public void EscapeOutsideTheMenuDoesNothing()
        {
            Application.LoadLevel(2);
            UIHelper ui = Program.MakeUI();
            Engine.Frame(0.1f, KeyCode.Escape);
            Assert.False(ui.exitPopUp.activeSelf);
            Assert.Equal(0, ads.interstitials);
        }

        [Fact]
        public void FadeInFadesFromHalfThenToClear()
        {
            Program.MakeUI().fadein();
            Assert.Contains("Camera fade from 0.5 over 1 s", log.ToString());
            Assert.Contains("Camera fade to 0 over 1 s", log.ToString());
            Assert.Equal(0, iTween.cameraFade.color.a);
        }
    }
}
