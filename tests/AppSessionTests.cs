/*
 * Unit tests for sessions and settings. A session keeps the code, name and settings object it was
 * built with. SetData swaps in the given lists and restamps LastUpdate. New settings carry fixed
 * default intervals and filters.
 */
using System;
using System.Collections.Generic;
using Obsalin;
using Xunit;

public class AppSessionTests
{
   [Fact]
   public void NewSession_HoldsItsIdentityAndSettings_WithEmptyTexts_AndSetDataSwapsTheLists()
   {
      var cfg = new AppSettings();
      var session = new AppSession("olx", "OLX", cfg);
      Assert.Equal("olx", session.Code);
      Assert.Equal("OLX", session.Name);
      Assert.Same(cfg, session.Cfg);
      // All three texts start empty, never null.
      Assert.Equal(new[] { "", "", "" }, new[] { session.LastProcess, session.SearchKeyword, session.Category });

      var results = new List<Lead> { new Lead() };
      var logs = new List<Log> { new Log() };
      // Setting a known stamp first lets the check after SetData prove that the call wrote a new
      // time.
      session.LastUpdate = DateTime.MinValue;
      session.SetData(results, logs);

      Assert.Same(results, session.Results);
      Assert.Same(logs, session.Logs);
      Assert.NotEqual(DateTime.MinValue, session.LastUpdate);
   }

   [Fact]
   public void NewSettings_HoldTheDefaultIntervals_AndTheHiddenTextsAsTheStandInHandsThemBack()
   {
      var cfg = new AppSettings();
      Assert.Equal(new[] { 1, 5, 1, 5, 1, 5 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
      Assert.False(cfg.IsSaveOnlyHasPhone);
      // The expected value is run through Module1.SERT rather than written as a literal, so the
      // check follows whatever SERT returns.
      Assert.Equal(Module1.SERT("ﯾ", 1103952839), cfg.FilterPhoneInitial);
      Assert.Equal("", cfg.FilterUrls);
   }
}
