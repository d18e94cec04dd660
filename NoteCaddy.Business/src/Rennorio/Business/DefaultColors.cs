namespace NoteCaddy.Business.Rennorio.Business
{
    /// <summary>
    /// The built-in colour (player type) definitions, written to ColorDefinitions.xml on first run: figures in percent
    /// of hands (VPIP, PFR) over at least ten hands, tested from the highest priority down; StarsColorIndex,
    /// FullTiltColorIndex and OnGameColorIndex are the labels each gets in the poker clients' note files.
    /// </summary>
    internal static class DefaultColors
    {
        internal const string ColorFile =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<ColorManager>
  <Definitions>
    <ColorDefinition>
      <Description>Maniac</Description><ID>2a1e5d7c-0b61-4f57-9d6e-51d0b7c3e101</ID><Priority>5</Priority>
      <StarsColorIndex>1</StarsColorIndex><FullTiltColorIndex>1</FullTiltColorIndex><OnGameColorIndex>1</OnGameColorIndex>
      <MinimumHands>10</MinimumHands><MinimumVpip>50</MinimumVpip><MinimumPfr>30</MinimumPfr>
    </ColorDefinition>
    <ColorDefinition>
      <Description>Fish</Description><ID>2a1e5d7c-0b61-4f57-9d6e-51d0b7c3e102</ID><Priority>4</Priority>
      <StarsColorIndex>2</StarsColorIndex><FullTiltColorIndex>2</FullTiltColorIndex><OnGameColorIndex>2</OnGameColorIndex>
      <MinimumHands>10</MinimumHands><MinimumVpip>40</MinimumVpip>
    </ColorDefinition>
    <ColorDefinition>
      <Description>Loose Aggressive</Description><ID>2a1e5d7c-0b61-4f57-9d6e-51d0b7c3e103</ID><Priority>3</Priority>
      <StarsColorIndex>3</StarsColorIndex><FullTiltColorIndex>3</FullTiltColorIndex><OnGameColorIndex>3</OnGameColorIndex>
      <MinimumHands>10</MinimumHands><MinimumVpip>28</MinimumVpip><MaximumVpip>40</MaximumVpip><MinimumPfr>20</MinimumPfr>
    </ColorDefinition>
    <ColorDefinition>
      <Description>Tight Aggressive</Description><ID>2a1e5d7c-0b61-4f57-9d6e-51d0b7c3e104</ID><Priority>2</Priority>
      <StarsColorIndex>4</StarsColorIndex><FullTiltColorIndex>4</FullTiltColorIndex><OnGameColorIndex>4</OnGameColorIndex>
      <MinimumHands>10</MinimumHands><MinimumVpip>15</MinimumVpip><MaximumVpip>28</MaximumVpip><MinimumPfr>12</MinimumPfr>
    </ColorDefinition>
    <ColorDefinition>
      <Description>Rock</Description><ID>2a1e5d7c-0b61-4f57-9d6e-51d0b7c3e105</ID><Priority>1</Priority>
      <StarsColorIndex>5</StarsColorIndex><FullTiltColorIndex>5</FullTiltColorIndex><OnGameColorIndex>5</OnGameColorIndex>
      <MinimumHands>10</MinimumHands><MaximumVpip>15</MaximumVpip>
    </ColorDefinition>
  </Definitions>
</ColorManager>
";
    }
}
