#!PERL_BIN_DIR_VALUE/perl
# Stand-in for the PriviTec Web (Perl) application script, which is the vendor's: it holds the
# settings PriviTec Manager writes in at install time and answers every request with a note that
# it is the stand-in; it logs no one in and reads no database.
use strict;

my $APP_LICENSE = "LICENSE_KEY";
my $DB_TYPE = 'DB_TYPE_VALUE';
my $DB_CONNECTION = 'DB_CONNECTION_VALUE';
my $EMAIL_DOMAIN = 'EMAIL_DOMAIN_VALUE';
my $WEB_REL_PATH = 'WEB_REL_PATH_VALUE';

print "Content-Type: text/xml\r\n\r\n";
print "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
print "<?xml-stylesheet type=\"text/xsl\" href=\"/$WEB_REL_PATH/privitec.xsl\"?>\n";
print "<response status=\"success\" message=\"PriviTec Web (Perl) is installed here; this script is its stand-in.\"/>\n";
