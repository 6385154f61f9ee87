-- Stand-in: PostgreSQL has no Jet datediff(interval, date1, date2). This function plays it for
-- the one interval the code uses, 'd': whole days from date1 to date2 (NULL for any other interval).
create or replace function datediff(interval_type text, date1 timestamp, date2 timestamp) returns integer as $$
	select case when interval_type = 'd' then date2::date - date1::date end
$$ language sql immutable;
