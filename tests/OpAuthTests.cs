/*
 * Checks how OpAuth starts, replaces and stops its process-wide current session, and which field
 * values make isAuth false. Each test starts its own session first.
 */
using System;
using DaltaVan;
using Xunit;

// una sola classe: la sessione del sostituto è una per processo
public class OpAuthTests
{
    [Fact]
    public void startOpAuth_avvia_sessione_corrente()
    {
        OpAuth answ = OpAuth.startOpAuth("mario.rossi@example.it", "Rossi Mario");
        Assert.Same(answ, OpAuth.currAuth);
        Assert.Equal("Rossi Mario", answ.CognomeNome);
        Assert.Equal(1, answ.remAuth);
        // scadAuth is about thirty minutes after the start, so it falls between these bounds taken
        // slightly later.
        Assert.InRange(answ.scadAuth, DateTime.Now.AddMinutes(29), DateTime.Now.AddMinutes(30));
        Assert.True(OpAuth.isAuth);
        // An empty email still gives a session, but its CognomeNome is "NA".
        Assert.Equal("NA", OpAuth.startOpAuth("", "X").CognomeNome);
    }

    [Fact]
    public void currAuth_default_e_sostituzione()
    {
        OpAuth answ = OpAuth.startOpAuth("a@example.it", "A");
        OpAuth.stopAuth();
        // After stopAuth, currAuth is a placeholder whose fields read "NA".
        Assert.Equal("NA", OpAuth.currAuth.email);
        OpAuth.currAuth = answ;
        Assert.Same(answ, OpAuth.currAuth);
    }

    [Fact]
    public void stopAuth_chiude_sessione()
    {
        OpAuth.startOpAuth("a@example.it", "A");
        OpAuth.stopAuth();
        Assert.False(OpAuth.isAuth);
        Assert.Equal("NA", OpAuth.currAuth.CognomeNome);
    }

    [Fact]
    public void isAuth_falso_se_remAuth_scadAuth_o_email_non_validi()
    {
        // Each call replaces the current session with the instance it returns, so changing one
        // field on it tests just that field.
        OpAuth.startOpAuth("a@example.it", "A").remAuth = 0;
        Assert.False(OpAuth.isAuth);
        OpAuth.startOpAuth("a@example.it", "A").scadAuth = DateTime.Now.AddMinutes(-1);
        Assert.False(OpAuth.isAuth);
        OpAuth.startOpAuth("a@example.it", "A").email = "";
        Assert.False(OpAuth.isAuth);
    }

    [Fact]
    public void opAuthReq_da_impostazioni()
    {
        // Passes only when the test configuration makes opAuthReq true.
        Assert.True(OpAuth.opAuthReq);
    }
}
