/*
 * Uses the client proxy that FormTray creates to check calls against the service hosted by
 * Owl.Start. A wrong password still answers CommunicationResult.Ok, but with a user whose Id is 0.
 * Rows inserted through the proxy come back through a raw filter text with ORDER BY. An event
 * fired on the host arrives through the OnCBNewEvent callback.
 */
using System.Collections.Generic;
using IxdeRia.WCF;
using Xunit;

namespace IxdeRia.Tests
{
    public class OwlServiceTests
    {
        // the program's own WCFProxy, started by FormTray, talks to the stand-in: login, insert and read back
        // through the client's filters, and a fire played on the panel reaches the proxy's callback
        [Fact]
        public void ProgramConnectsLogsInReadsBackAndReceivesNewEvents()
        {
            Ui.Run(() =>
            {
                using (var owl = Owl.Start())
                {
                    // With false, the tray starts without a logged-in user; the login is made by
                    // hand below.
                    FormTray tray = owl.StartTray(false);
                    Assert.Equal(CommunicationResult.Ok, tray.WcfProxy.UserLogin("admin", "wrong", out User nobody));
                    Assert.Equal(0, nobody.Id);
                    tray.WcfProxy.UserLogin("admin", "admin", out tray.User);
                    Assert.Equal(UserAccessLevel.Administrator, tray.User.AccessLevel);

                    tray.WcfProxy.InsertSystem(new QUANOMEXSystem { SystemNumber = 1, Description = "Site", IPAddress = "" }, out long nSystem);
                    // Panel B is inserted before A, so only the ORDER BY in the filter can put A
                    // first.
                    tray.WcfProxy.InsertPanel(new Panel { RefSystem = nSystem, PanelNumber = 2, Description = "B" }, out long nPanelB);
                    tray.WcfProxy.InsertPanel(new Panel { RefSystem = nSystem, PanelNumber = 1, Description = "A" }, out long nPanelA);
                    tray.WcfProxy.InsertDevice(new Device { RefPanel = nPanelA, Loop = 1, Address = 3, Description = "Hall" }, out long nDevice);
                    // The filter is passed as text, a condition followed by ORDER BY; the query
                    // answers Ok and the panels in PanelNumber order.
                    Assert.Equal(CommunicationResult.Ok, tray.WcfProxy.QueryPanel(out Panel[] panels, "RefSystem=" + nSystem + " ORDER BY PanelNumber"));
                    Assert.Equal(new[] { "A", "B" }, new[] { panels[0].Description, panels[1].Description });

                    var events = new List<Event>();
                    // The callback may run on another thread, so both the add and the check in
                    // WaitFor take the same lock on events.
                    tray.WcfProxy.OnCBNewEvent += evt => { lock (events) events.Add(evt); };
                    Assert.True(owl.Host.Fire(nDevice));
                    Assert.True(Ui.WaitFor(() => { lock (events) return events.Count > 0; }));
                    Assert.Equal(EventType.Alarm, events[0].Type);
                    Assert.Equal(nDevice, events[0].RefDevice);
                    Assert.Equal("Hall", events[0].Device);
                }
            });
        }
    }
}
