#!PERL_BIN_DIR_VALUE/perl
# Stand-in for the PriviTec Web (Perl) application script, which is the vendor's: it holds the
# settings PriviTec Manager writes in at install time, and answers a login with the user's
# checklists (their group table) as XML for the web content's stylesheet.
use strict;
use CGI;
use DBI;

my $APP_LICENSE = "LICENSE_KEY";
my $DB_TYPE = 'DB_TYPE_VALUE';
my $DB_CONNECTION = 'DB_CONNECTION_VALUE';
my $EMAIL_DOMAIN = 'EMAIL_DOMAIN_VALUE';
my $WEB_REL_PATH = 'WEB_REL_PATH_VALUE';

my $q = CGI->new;
print "Content-Type: text/xml\r\n\r\n";
print "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
print "<?xml-stylesheet type=\"text/xsl\" href=\"/$WEB_REL_PATH/privitec.xsl\"?>\n";

sub esc { my $s = shift; $s = '' unless defined $s; $s =~ s/&/&amp;/g; $s =~ s/</&lt;/g; $s =~ s/"/&quot;/g; return $s; }

my $dbh;
if ($DB_TYPE eq 'csvdb') {
	$dbh = DBI->connect("dbi:CSV:", undef, undef, { f_dir => $DB_CONNECTION, RaiseError => 1, PrintError => 0 });
} else {
	my ($location, $user, $password) = split(/,/, $DB_CONNECTION, 3);
	my ($name, $server, $port) = split(/:/, $location);
	my $dsn = "dbi:mysql:database=$name" . ((defined $server && length $server) ? ";host=$server;port=$port" : "");
	$dbh = DBI->connect($dsn, $user, $password, { RaiseError => 1, PrintError => 0 });
}
my $user = $dbh->selectrow_hashref("SELECT userId, firstName, lastName FROM oc_user WHERE userName = ? AND password = ?",
	undef, scalar $q->param('userName'), scalar $q->param('password'));
if (!$user) {
	print "<response status=\"failure\" message=\"Invalid user name or password.\"/>\n";
	exit 0;
}
print "<response status=\"success\" user=\"" . esc("$user->{firstName} $user->{lastName}") . "\">\n";
my $groups = $dbh->selectall_arrayref("SELECT groupId, title, description FROM oc_group_$user->{userId}");
foreach my $g (@$groups) {
	print "  <group groupId=\"" . esc($g->[0]) . "\" title=\"" . esc($g->[1]) . "\" description=\"" . esc($g->[2]) . "\"/>\n";
}
print "</response>\n";
