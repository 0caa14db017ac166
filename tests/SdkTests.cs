/*
 * Checks two SDK scripts against the stubs. StartAppBackPlugin prints Quit only in the Escape
 * frame, and OneSignalManager's startup stores an opened-notification handler and sets in-focus
 * display to Notification.
 */
using OneSignalPush;
using Xunit;

public class SdkTests : AppTest
{
    [Fact]
    public void EscapeOnTheBackButtonQuits()
    {
        Player player = new Player("StartAppBackPlugin");
        player.Frame("");
        Assert.Empty(Printed());
        player.Frame("Escape");
        Assert.Equal(new[] { "Quit" }, Printed());
    }

    [Fact]
    public void PushStartRegistersTheHandlerAndShowsNotifications()
    {
        // These static fields outlive earlier tests, so they are reset first.
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.None;
        OneSignal.notificationOpened = null;
        new Player("OneSignalManager");
        Assert.Equal(OneSignal.OSInFocusDisplayOption.Notification, OneSignal.inFocusDisplayType);
        Assert.NotNull(OneSignal.notificationOpened);
    }
}
