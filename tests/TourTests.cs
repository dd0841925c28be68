/*
 * Drives the scene's tour scripts through the command strings that Run takes. Each test calls
 * Player.Start first, then sends cue methods by object name and checks the result on captions,
 * GameObjects and Animator bools. Narrate, Switches and Sets are shared checks, and every test is
 * built from them. Narrate reaches the tour classes through reflection, so any class works if it
 * has the expected public fields, whatever its type.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

// The home menu and the tours of the "drararel" scene, called as animation events are, time passed as frames.
public class TourTests
{
    // Plays a narration: each start method in turn, then 2 s, in which the caption types the start of its own
    // text; then the stop method, if any, clears it.
    static void Narrate(string name, string stop, params string[] starts)
    {
        // GetComponent<MonoBehaviour> returns the first script on the object, so the tour script
        // must be that first component for the reflected fields below to exist.
        MonoBehaviour tour = GameObject.Find(name).GetComponent<MonoBehaviour>();
        Type type = tour.GetType();
        // Every tour class exposes the same public field names, so one reflected lookup serves
        // them all without a shared base type.
        Text info = (Text)type.GetField("info").GetValue(tour);
        // The boxed field value is unboxed as float, so letterPerSecond must be declared float or
        // this throws InvalidCastException. If letterPerSecond were 10, letters would be 20 and
        // the first caption would be checked as "Caption 1 of the tou".
        int letters = (int)(2 * (float)type.GetField("letterPerSecond").GetValue(tour));
        for (int i = 0; i < starts.Length; i++)
        {
            // Each caption is 45 characters, so letters must not exceed 45, or the Substring below
            // throws.
            string text = "Caption " + (i + 1) + " of the tour, typed letter by letter";
            // The first start method reads fullText and later ones read fullText2, fullText3 and
            // so on. Index 0 maps to "fullText" and index 2 to "fullText3", so each cue types its
            // own text.
            type.GetField(i == 0 ? "fullText" : "fullText" + (i + 1)).SetValue(tour, text);
            // The two seconds of waiting match the factor of 2 used for letters. Only the letters
            // typed in that time are expected, not the whole text.
            Run("send " + name + " " + starts[i], "wait 2");
            Assert.Equal(text.Substring(0, letters), info.text);
        }
        // A null stop means the narration's caption is left in place, with nothing sent to clear
        // it.
        if (stop != null)
        {
            Run("send " + name + " " + stop);
            Assert.Equal("", info.text);
        }
    }

    // A cue switches its objects on, or off.
    static void Switches(string name, string method, bool on, params GameObject[] objects)
    {
        // Each object is first forced into the opposite state, so the assertion can only pass if
        // the cue itself changed it.
        Array.ForEach(objects, o => o.SetActive(!on));
        Run("send " + name + " " + method);
        Assert.All(objects, o => Assert.Equal(on, o.activeSelf));
    }

    // A cue sets an Animator bool.
    static void Sets(string name, string method, Animator animator, string parameter, bool value = true)
    {
        // No reset happens before the cue, so when value is false, a bool already false would also
        // pass. Callers that expect false (startA2A) first run a cue that sets it true.
        Run("send " + name + " " + method);
        Assert.Equal(value, animator.GetBool(parameter));
    }

    [Fact]
    public void HomeMenuGoesOffAndOn()
    {
        Player.Start();
        GameObject home = Get<deactivateHome>().home;
        Switches("deactivateHome", "HomeOff", false, home);
        Switches("deactivateHome", "HomeOn", true, home);
    }

    [Fact]
    public void CellIntroTour()
    {
        Player.Start();
        // IntroText4, IntroText5 and IntroText6 each chain three start cues into fullText,
        // fullText2 and fullText3 before a single stop clears the caption.
        Narrate("IntroText1", "stoptextIntro", "starttextIntro");
        Narrate("IntroText2", "stoptextIntro2", "starttextIntro2");
        Narrate("IntroText3", "stoptextIntro3", "starttextIntro3");
        Narrate("IntroText4", "stoptextIntro6", "starttextIntro4", "starttextIntro5", "starttextIntro6");
        Narrate("IntroText5", "stoptextIntro9", "starttextIntro7", "starttextIntro8", "starttextIntro9");
        Narrate("IntroText6", "stoptextIntro12", "starttextIntro10", "starttextIntro11", "starttextIntro12");
        IntroText4 intro = Get<IntroText4>();
        Sets("IntroText4", "startAdenosineMove", intro.anim, "adenosineIntroMove");
        Sets("IntroText4", "startAdenosineDock", intro.anim, "adenDockEnd");
        Sets("IntroText4", "dockGprotein", intro.animG, "Gdock");
        Switches("IntroText4", "activateCellCut", true, intro.CellCut);
    }

    [Fact]
    public void A2aTour()
    {
        Player.Start();
        // A2Aintro, A2Ag, A2Aortho and A2Atriazine have no stop cue, so their last caption is not
        // checked for clearing.
        Narrate("A2Aintro", null, "starttextA2A", "starttextA2Apart2");
        // Here the fourth start-named method acts as the stop: Narrate asserts that it leaves the
        // caption empty.
        Narrate("A2Aadenosine", "starttextAdenosine4", "starttextAdenosine", "starttextAdenosine2", "starttextAdenosine3");
        Narrate("A2Acaffeine", "starttextCaffeine4", "starttextCaffeine", "starttextCaffeine2", "starttextCaffeine3");
        Narrate("A2Ag", null, "starttextG", "starttextG2");
        Narrate("A2Aortho", null, "starttextOrtho", "starttextOrtho2");
        Narrate("A2Atriazine", null, "starttextTriazine", "starttextTriazine2", "starttextTriazine3", "starttextTriazine4");
        A2Aintro intro = Get<A2Aintro>();
        Switches("A2Aintro", "deactiavateA2Aintro", false, intro.textGameObject);
        // stopA2A sets A2Await true, and the next line checks that startA2A sets it back to false.
        Sets("A2Aintro", "stopA2A", intro.A2Aani, "A2Await");
        Sets("A2Aintro", "startA2A", intro.A2Aani, "A2Await", false);
        A2Aadenosine adenosine = Get<A2Aadenosine>();
        Switches("A2Aadenosine", "activateAdenosine", true, adenosine.adenosine);
        Switches("A2Aadenosine", "deactivateAdenosine", false, adenosine.adenosine);
        Switches("A2Aadenosine", "activateCaff", true, adenosine.caffeine);
        Switches("A2Aadenosine", "deactivateCaff", false, adenosine.caffeine);
        Switches("A2Aadenosine", "deactivateCaffCar", false, adenosine.caffeineCar);
        Switches("A2Aadenosine", "activateTriazine", true, adenosine.triazine);
        Switches("A2Aadenosine", "deactivateTriazine", false, adenosine.triazine);
        // Get<A2Atriazine>() is called for each cue, so both calls check the same telretor field.
        Switches("A2Atriazine", "activateTelretorA2A", true, Get<A2Atriazine>().telretor);
        Switches("A2Atriazine", "deactivateTelretorA2A", false, Get<A2Atriazine>().telretor);
    }

    [Fact]
    public void Crf1Tour()
    {
        Player.Start();
        tourPreparation preparation = Get<tourPreparation>();
        Run("send tourPreparation takeCamera");
        // Assert.Same on transforms shows takeCamera reparents the camera under tourObj rather
        // than copying its position.
        Assert.Same(preparation.tourObj.transform, preparation.cam.transform.parent);
        Sets("tourPreparation", "ligandCar", preparation.anim, "car");
        // Along with hiding the four level buttons and the "textonoff" object, startTour also sets
        // startCPtour on the tour animator, which is checked next.
        Switches("tourPreparation", "startTour", false, preparation.otherLevelButton1, preparation.otherLevelButton2,
            preparation.otherLevelButton3, preparation.otherLevelButton4, GameObject.Find("textonoff"));
        Assert.True(preparation.animTour.GetBool("startCPtour"));
        Run("send tourPreparation deactivateCanvas");
        // deactivateCanvas disables the Canvas component rather than its GameObject, so enabled is
        // what is checked.
        Assert.False(preparation.can.enabled);
        Switches("tourPreparation", "activateUro", true, preparation.urocortin);
        reachCRF1 reach = Get<reachCRF1>();
        Run("send reachCRF1 deactivateUroCanvas");
        Assert.False(reach.UroCan.enabled);
        Sets("reachCRF1", "movetoCRF1", reach.animUro, "movetoCRF1");
        Switches("reachCRF1", "activateCRF1", true, reach.CRF1);
        activationCRF1 activation = Get<activationCRF1>();
        Switches("activationCRF1", "activate2D", true, activation.can2Dcrf1);
        Switches("activationCRF1", "deactivate2D", false, activation.can2Dcrf1);
        Sets("activationCRF1", "urocortinDock", activation.animUro, "dock");
        Narrate("CPlevelText1", null, "starttext", "starttext2");
    }

    [Fact]
    public void GlucagonReceptorTour()
    {
        Player.Start();
        // The glucagon narration starts at starttextGlucagon2, so its first cue fills fullText and
        // its second fills fullText2.
        Narrate("GCGRcomplexText", "stopComplexText", "complexText1", "complexText2", "complexText3");
        Narrate("GCGRglucagonText", "stoptextGlucagon3", "starttextGlucagon2", "starttextGlucagon3");
        Narrate("GCGRligandText", "stoptextLigand", "starttextLigand");
        Narrate("GCGRscaleText", "stopScaleTxt2", "startScaleTxt", "startScaleTxt2");
        GCGRcomplexText complex = Get<GCGRcomplexText>();
        Switches("GCGRcomplexText", "activateGlucose", true, complex.complex);
        Switches("GCGRcomplexText", "activateHepLanteza", true, complex.hep);
        Switches("GCGRcomplexText", "deactivateMem", false, complex.mem);
        Switches("GCGRcomplexText", "deactivateLigPart", false, complex.ligandPart);
        GCGRglucagonText glucagon = Get<GCGRglucagonText>();
        Switches("GCGRglucagonText", "activateGlucose", true, glucagon.glucoseMembrane);
        Switches("GCGRglucagonText", "deactivateObj", false, glucagon.toDeactivate);
        Switches("GCGRligandText", "activateLigandPart", true, Get<GCGRligandText>().LigandPart);
        Switches("GCGRligandText", "activateTelretor", true, Get<GCGRligandText>().Telretor);
        GCGRmembranText membrane = Get<GCGRmembranText>();
        // part3 is switched off first so the next assertion shows the membrane narration turns it
        // on. That narration also sets the light intensity to 0.9.
        membrane.part3.SetActive(false);
        Narrate("GCGRmembranText", "stoptextGlucagon", "starttextGlucagon");
        Assert.True(membrane.part3.activeSelf);
        Assert.Equal(0.9f, membrane.lt.intensity);
        Switches("GCGRmembranText", "activateMembrane", true, membrane.membrane);
        Switches("GCGRmembranText", "activateVesselMembrane", true, membrane.membraneVessel);
        Switches("GCGRmembranText", "deactiveLabelScaleLigand", false, membrane.vesselLabel, membrane.scale, membrane.ligand);
        Switches("GCGRmembranText", "deactivePart1", false, membrane.part1);
        Switches("GCGRmembranText", "GLucagoneArrive", true, membrane.GlucagonSecondary);
        Switches("GCGRmembranText", "activateGlucagon", true, membrane.GlucagonSurface);
        // activateGlucagon turns GlucagonSurface on and also switches GlucagonSecondary off,
        // undoing the previous cue.
        Assert.False(membrane.GlucagonSecondary.activeSelf);
        Switches("GCGRmembranText", "activateGlucagonPart3", true, membrane.glucagonePeptidesPart3);
        GCGRscaleText scale = Get<GCGRscaleText>();
        // No scale cue has been sent yet, so the insulin bool was set during the scale narration
        // above.
        Assert.True(scale.animatoreScale.GetBool("insulin"));
        Switches("GCGRscaleText", "activateScale", true, scale.scale);
        Switches("GCGRscaleText", "glucosego", false, scale.labelglucose);
        // glucosego hides the glucose label and also sets insulin on every glucose animator in the
        // array.
        Assert.All(scale.glucose, glucose => Assert.True(glucose.GetBool("insulin")));
    }

    [Fact]
    public void Mglu5Tour()
    {
        Player.Start();
        Narrate("text1mglu", "stoptextIntroA", "starttextIntroA");
        Narrate("textNeurons", "stoptextIntroB", "starttextIntroB");
        Narrate("text2D", "stoptext2D", "starttext2D");
        Narrate("text3synapse", "stoptextSynapse", "starttextSynapse1");
        Narrate("text3synapseB", "stoptextSynapse2", "starttextSynapse2");
        Narrate("text3synapseC", "stoptextSynapse3", "starttextSynapse3");
        Narrate("text5surface", "stoptextSurface", "starttextSurface");
        Narrate("text6secondary", "stoptextFinal", "starttextFinal1", "starttextFinal2", "starttextFinal3");
        textNeurons neurons = Get<textNeurons>();
        // neurons is switched off so the assertion after deactivateBrain shows that this cue hides
        // the brain and also reveals the neurons.
        neurons.neurons.SetActive(false);
        Switches("textNeurons", "deactivateBrain", false, neurons.brain);
        Assert.True(neurons.neurons.activeSelf);
        Switches("text2D", "activate2Dimage", true, Get<text2D>().image2D);
        Switches("text2D", "deactivateSynapse", false, Get<text2D>().synapsepart);
        Switches("text3synapse", "activateSynapse", true, Get<text3synapse>().synapses);
        Switches("text3synapse", "deactivateNeurons", false, Get<text3synapse>().neurons);
        text5surface surface = Get<text5surface>();
        Switches("text5surface", "activateLogo1", true, surface.Logo1);
        Switches("text5surface", "deactivateLogo1", false, surface.Logo1);
        Switches("text5surface", "activateSurface", true, surface.Surface);
        Switches("text6secondary", "activateSecondary", true, Get<text6secondary>().secondary);
    }

    [Fact]
    public void TourCues()
    {
        Player.Start();
        activate2cells cells = Get<activate2cells>();
        Switches("activate2cells", "activebothcells", true, cells.cells);
        Switches("activate2cells", "activeProtein4cells", true, cells.protein4cells);
        Switches("particleStartStop", "startParticle", true, Get<particleStartStop>().part);
        Switches("particleStartStop", "stopParticle", false, Get<particleStartStop>().part);
        // The object switches itself off, so the same object found by name is both the receiver
        // and the object checked.
        Switches("deactivateSugar", "deactivateme", false, GameObject.Find("deactivateSugar"));
        activateInternalization internalization = Get<activateInternalization>();
        Sets("activateInternalization", "internalize", internalization.anim, "internalize");
        // internalize and ActivationPart are separate cues on the same script, one setting the
        // Animator bool and the other activating part.
        Switches("activateInternalization", "ActivationPart", true, internalization.part);
    }

    [Fact]
    public void TypewriterShowsWholeLettersOfElapsedTimeUpToTheText()
    {
        Player.Start();
        A2Aadenosine adenosine = Get<A2Aadenosine>();
        Run("send A2Aadenosine starttextAdenosine");
        // Only whole letters are shown: after 0.35 s the caption is "The", so a partly elapsed
        // letter is not shown yet.
        Application.RunFrame(0.35f);
        Assert.Equal("The", adenosine.info.text);
        // Sixty seconds is far more than any caption needs, and the text is shown in full with
        // nothing past its end, so the count stops at the text length.
        Application.RunFrame(60);
        Assert.Equal(adenosine.fullText, adenosine.info.text);
    }

    [Fact]
    public void NarrationStartedAgainTypesFromTheFirstLetter()
    {
        Player.Start();
        // The first second of typing is stopped and the narration started again, then one more
        // second passes.
        Run("send IntroText1 starttextIntro", "wait 1", "send IntroText1 stoptextIntro", "send IntroText1 starttextIntro", "wait 1");
        // "The te" is what one second of typing gives. Restarting reset the count to zero instead
        // of adding to the time from the first run.
        Assert.Equal("The te", Get<IntroText1>().info.text);
    }
}
