#!PERL_BIN_DIR_VALUE/perl
# PriviTec script test: runs as a CGI script in the PriviTec scripts directory and answers which
# of the Perl modules PriviTec uses this server has.
use strict;

my @modules = ("CGI", "DBI", "Mail::Mailer", "Time::Local", "MIME::Base64", "DBD::CSV", "DBD::mysql");

print "Content-Type: text/xml\r\n\r\n";
print "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
print "<response status=\"success\" perl=\"$]\">\n";
foreach my $module (@modules) {
	my $available = (eval "require $module; 1") ? "true" : "false";
	print "  <module name=\"$module\" available=\"$available\"/>\n";
}
print "</response>\n";
