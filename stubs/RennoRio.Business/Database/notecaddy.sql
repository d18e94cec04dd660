-- The plainest form of the host tracker's database that the note plug-in reads and writes (PostgreSQL).
-- The tracker's own tables: which tracker made the database ('HEM' or 'HM2'), its players, hands (with the hand history
-- text and, per player, the figures the colour coding rates) and the note the tracker shows for each player.
-- Site ids are RennoRio.Business.Sites, game types GameTypes, game sizes GameSizes (as numbers).
CREATE TABLE IF NOT EXISTS tracker_info (name text NOT NULL);
CREATE TABLE IF NOT EXISTS players (
    player_id serial PRIMARY KEY,
    site_id int NOT NULL,
    playername text NOT NULL,
    UNIQUE (site_id, playername));
CREATE TABLE IF NOT EXISTS hands (
    hand_id serial PRIMARY KEY,
    site_id int NOT NULL,
    gamenumber text NOT NULL,
    gametype int NOT NULL,
    gamesize int NOT NULL,
    is_tournament boolean NOT NULL,
    bigblind numeric NOT NULL,
    handtimestamp timestamp NOT NULL,
    handhistory text NOT NULL,
    marked boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS handplayers (
    hand_id int NOT NULL REFERENCES hands,
    player_id int NOT NULL REFERENCES players,
    vpip boolean NOT NULL,
    pfr boolean NOT NULL,
    net_bigblinds numeric NOT NULL,
    postflop_aggressive int NOT NULL DEFAULT 0,
    postflop_calls int NOT NULL DEFAULT 0,
    postflop_actions int NOT NULL DEFAULT 0,
    PRIMARY KEY (hand_id, player_id));
CREATE TABLE IF NOT EXISTS notes (
    player_id int PRIMARY KEY REFERENCES players,
    note text NOT NULL DEFAULT '',
    manualnote text NOT NULL DEFAULT '',
    date_note timestamp NOT NULL DEFAULT now(),
    icon_id int NOT NULL DEFAULT 0);

-- The plug-in's own tables, which AbstractPostgre.CheckDatabase adds to a tracker database that lacks them: its notes
-- (one row per note, note_key being the key in Player.DbNotes), where note taking stopped, and the scatter points.
CREATE TABLE IF NOT EXISTS caddy_notes (
    note_id serial PRIMARY KEY,
    player_id int NOT NULL REFERENCES players,
    note_key int NOT NULL,
    read_id text NOT NULL,
    prefix text NOT NULL,
    text text NOT NULL,
    rawtext text,
    instances int NOT NULL,
    opportunities int NOT NULL,
    show_opportunities boolean NOT NULL,
    gametype int NOT NULL,
    gamesize int NOT NULL,
    tabletype int NOT NULL,
    min_players int NOT NULL,
    max_players int NOT NULL,
    min_avgstack int NOT NULL,
    max_avgstack int NOT NULL,
    min_occurrences int NOT NULL,
    required_success int NOT NULL,
    net_bigblinds double precision NOT NULL,
    guilty_hands int[] NOT NULL,
    spark_range text NOT NULL,
    output_tokens text NOT NULL,
    last_modified timestamp NOT NULL);
CREATE TABLE IF NOT EXISTS caddy_lasthands (
    holdem_cash int NOT NULL,
    holdem_tournament int NOT NULL,
    omaha_cash int NOT NULL,
    omaha_tournament int NOT NULL);
CREATE TABLE IF NOT EXISTS caddy_scatter (
    player_id int NOT NULL REFERENCES players,
    hand_id int NOT NULL,
    street int NOT NULL,
    strength int NOT NULL,
    potratio double precision NOT NULL,
    is_raise boolean NOT NULL);
